/*
 * Handles the exit popup's buttons. One hides the popup and reports that it closed. The other
 * first ends a training session, or sends a dead result for an async PVP or tourney match, and
 * then quits the application.
 */
using UnityEngine;
using System;

public class ExitPopupController : MonoBehaviour {

    private static Action<bool> abt;
    private static Action<bool> abu;

	public void ClickExitBtn()
	{
		gameObject.SetActive(false);
        M3_InteralPacketProvider.instance.OnExitPopup(false);
	}

	public void ClickApplicationQuitBtn()
	{
		if (UIStaticValue.UIPage == eUIPage.Training)
        {
            MonoSingleton_Scene<BBGame.BBGameMain>.instance.OnTrigger(BBGame.BBGameMain.FuncType.OnTrainingEnd);
        }
        else if (UIStaticValue.UIPage == eUIPage.InGame)
        {
            if (UIStaticValue.GameMode == eMode.AsyncPVP)
            {
                // The reply callback is empty, and Application.Quit runs right after the request
                // is issued without waiting for an answer.
                BBNet.handler.ReqResolveAsyncMatch((uint)eCallBackType.Dead, delegate(bool result)
                {

                });
            }
            else if (UIStaticValue.GameMode == eMode.Tourney)
            {
                BBNet.handler.ReqResolveTourneyMatch((uint)eCallBackType.Dead, delegate(bool result)
                {

                });
            }
        }
        Application.Quit();
	}


    
}
