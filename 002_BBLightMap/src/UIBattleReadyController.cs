/*
 * Sets up the battle-ready screen. Each mode method shows or hides the search label, cancel
 * button, enemy panel, win counters and map info for its mode, and each one sets the player's flag
 * sprite. OnMatchingBattle turns the search view into the matched view, and OnClickCancel
 * withdraws from quick match.
 */
using UnityEngine;

public class UIBattleReadyController : MonoBehaviour
{
    [SerializeField]
    private GameObject FindLabelObj;
    [SerializeField]
    private GameObject CancelBtnObj;
    [SerializeField]
    private GameObject EnemyRootObj;
    [SerializeField]
    private GameObject playerWinningCntObj;
    [SerializeField]
    private GameObject enemyWinningCntObj;
    [SerializeField]
    private GameObject MapInfoOBj;

    [SerializeField]
    private UIPageManager_M3 pageMgr;

    [SerializeField]
    private UISprite myFlag;

    public void OnClickCancel()
    {
        // The page changes only when the server confirms the cancel; on a false result the search
        // view stays up.
        BBNet.handler.ReqCancelQuickMatch((result) =>
        {
            if (result)
            {
                pageMgr.ChangeMainPage();
            }
        });
    }

    /// <summary>
    /// The win counters are left as the earlier mode call set them, so after OnPVPMode they stay
    /// visible once a match is found.
    /// </summary>
    public void OnMatchingBattle()
    {
        FindLabelObj.SetActive(false);
        CancelBtnObj.SetActive(false);
        EnemyRootObj.SetActive(true);
        setMyFlagImg();
        MapInfoOBj.SetActive(true);
    }

    public void OnPVPMode()
    {
        FindLabelObj.SetActive(true);
        CancelBtnObj.SetActive(true);
        EnemyRootObj.SetActive(false);
        playerWinningCntObj.SetActive(true);
        enemyWinningCntObj.SetActive(true);
        setMyFlagImg();
        MapInfoOBj.SetActive(false);
    }
    public void OnAsyncMode()
    {
        FindLabelObj.SetActive(false);
        CancelBtnObj.SetActive(false);
        EnemyRootObj.SetActive(false);
        playerWinningCntObj.SetActive(false);
        enemyWinningCntObj.SetActive(false);
        setMyFlagImg();
        MapInfoOBj.SetActive(false);
    }

    public void OnTournyMode()
    {
        FindLabelObj.SetActive(false);
        CancelBtnObj.SetActive(false);
        EnemyRootObj.SetActive(false);
        playerWinningCntObj.SetActive(false);
        enemyWinningCntObj.SetActive(false);
        MapInfoOBj.SetActive(false);
        setMyFlagImg();
    }

    public void OnTrainingMode()
    {
        FindLabelObj.SetActive(false);
        CancelBtnObj.SetActive(false);
        EnemyRootObj.SetActive(true);
        playerWinningCntObj.SetActive(false);
        enemyWinningCntObj.SetActive(false);
        MapInfoOBj.SetActive(true);
        setMyFlagImg();
    }

    private void setMyFlagImg()
    {
        var AccVal = StoreManager.instance.GetSingle("_General.Owner.Account") as IAccountValue;
        // The account's nation value, cast to int, indexes FlagImgList directly, so the list order
        // must follow that enum.
        myFlag.spriteName = pageMgr.FlagImgList[(int)AccVal.AccountCustomNation];
    }
}
