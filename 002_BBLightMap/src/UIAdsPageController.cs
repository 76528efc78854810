/*
 * Runs a rewarded ad from the AP popup. ClickAdsBtn picks an ad index from the player's AP, asks
 * the server to start that ad, and when the server approves it plays the Unity Ads rewarded
 * placement. A finished view is reported to the server with the same index, and then the popup
 * closes back to the main page.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UIAdsPageController : MonoBehaviour
{
    [SerializeField]
    private UIPageManager_M3 uiPage;
    [SerializeField]
    private UITweenScaleReset HomeBtn;

    public uint curAdsIdx = 1;

    public void ClickAdsBtn()
    {
        IAPValue data = StoreManager.instance.GetSingle("_General.Owner.APValue") as IAPValue;
        // Full AP (CurrAP equal to MaxAP) selects index 3 and anything else selects index 1. The
        // value stays in curAdsIdx and is sent again with the resolve request, so it must not
        // change before the reward.
        if(data.CurrAP == data.MaxAP)
        {
            curAdsIdx = 3;
        }
        else
        {
            curAdsIdx = 1;
        }

        BBNet.handler.ReqStartAd(curAdsIdx, (result) =>
        {
            //광고 보여주기
            if (result)
            {
                ShowOptions OP = new ShowOptions();
                OP.resultCallback = HandleShowResult;
                Advertisement.Show("rewardedVideo", OP);
            }
            else
            {
                ClosePopup();
                M3_InteralPacketProvider.instance.OnClientMsg(eClientMsg.LackAP);
            }
        });
    }

    private void HandleShowResult(ShowResult res)
    {
        switch (res)
        {
        case ShowResult.Finished:
            CallAdsReward();
            break;            
        // Skipped and failed views send nothing to the server and leave the popup open.
        case ShowResult.Skipped:
            // Ad was skipped before reaching the end.
            break;            
        case ShowResult.Failed:
            break;
        }
    }

    private void CallAdsReward()
    {
        Debug.Log("CallAdsReward!!!!! ");
        //광고시청 완료. 리워드 호출
        BBNet.handler.ReqResolveAd(curAdsIdx, (result) =>
        {
            ClosePopup();
        });
    }

    private void ClosePopup()
    {
        uiPage.ChangeMainPage();
        HomeBtn.OnClickTweenScale();
    }
}
