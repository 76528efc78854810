/*
 * Start button handler that switches the page manager to the mode selection page.
 */
using UnityEngine;

public class UIBottonStartBtnClickController : MonoBehaviour
{
    [SerializeField]
    private UIPageManager_M3 pageMgr;

    public void OnClickStartBtn()
    {
        pageMgr.ChangeModeSelectPage();
    }
}
