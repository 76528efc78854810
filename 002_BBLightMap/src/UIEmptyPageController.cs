/*
 * Sets the player's nickname from a popup. OnClickSetNickNameBtn checks the length, hides the
 * popup and sends the change request. On success the new name is applied and the page manager
 * loads its UI objects.
 */
using UnityEngine;
public class UIEmptyPageController : MonoBehaviour
{
    [SerializeField]
    private GameObject NickNamePopup;

    [SerializeField]
    private UIInput _NickName;

    [SerializeField]
    private GameObject _NickNameErrorObj;

    public void OnClickSetNickNameBtn()
    {
        string nickName = _NickName.value;

        int len = System.Text.Encoding.Default.GetBytes(nickName).Length;

        // A name whose byte count in the platform default encoding equals its character count may
        // have 2 to 14 characters. A name with any multi-byte character may have only 2 to 7.
        if (len == nickName.Length)
        {
            if (nickName.Length < 2 || nickName.Length > 14)
            {
                _NickNameErrorObj.SetActive(true);
                return;
            }
        }
        else
        {
            if (nickName.Length < 2 || nickName.Length > 7)
            {
                _NickNameErrorObj.SetActive(true);
                return;
            }
        }

        NickNamePopup.SetActive(false);

        SetNickName();
    }

    void SetNickName()
    {
        string newName = _NickName.value;

        M3_InteralPacketProvider.instance.OnServerWait(true);

        BBNet.handler.ReqChangeNicknameRes(newName, 
        (result) => 
        {
            if (result)
            {
                FacebookManager.instance.SetLogAppEvents("AccountLevel_Lv1");

                M3_InteralPacketProvider.instance.OnChangeNickName(newName);

                UIPageManager_M3.Instance.RunUILoadObject();
            }
            // The wait indicator clears whatever the result is.
            M3_InteralPacketProvider.instance.OnServerWait(false);
        });
    }
}
