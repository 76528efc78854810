/*
 * Handles the confirm button of a client error popup. The type set earlier by SetErrorType chooses
 * the follow-up: an options popup for an account link offer, or the shop's gold or ruby tab when
 * funds are short. The popup closes afterwards for every type, including ones the switch does not
 * list.
 */
using UnityEngine;

public class ClientErrorPopupTwnBtnHandler : MonoBehaviour 
{
	private eClientMsg errorType;
	
	[SerializeField]
	private UIPageManager_M3 pageMgr;

	[SerializeField]
	private UIShopPageController shopController;

	public void SetErrorType(eClientMsg type)
	{
		errorType = type;
	}

	public void OnConfirmBtn()
	{
		switch(errorType)
		{
		case eClientMsg.AccountLinkOffer :
			pageMgr.OnOptionPopup();
			break;
		case eClientMsg.LackGold :
			pageMgr.ChangeShopPage();
			shopController.OnGoldBtnClick();

			break;
		case eClientMsg.LackRuby :
			pageMgr.ChangeShopPage();
			shopController.OnRubyBtnClick();
			break;
		}


		gameObject.SetActive(false);
	}
}
