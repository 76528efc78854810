/*
 * Game mode, transition and win result enums.
 */
using UnityEngine;

namespace BBGame
{
	/// <summary>
	/// Debug variants sit below zero but are not exact negatives: AI_PVP_Debug is -1 against AI_PVP
	/// 1, yet MANUAL_NET_PVP_DEBUG is -3 against MANUAL_NET_PVP 4.
	/// </summary>
	public enum GameType
	{
		MANUAL_NET_PVP_DEBUG = -3,
		FullAI_PVP_Debug = -2,
		AI_PVP_Debug = -1,
		Debug = 0,
		AI_PVP = 1,
		FullAI_PVP = 2,
		Trainning = 3,
		MANUAL_NET_PVP = 4,
		AUDIENCE_NET_PVP = 5,
		TUTORIAL_FullAI_PVP = 6,
		TUTORIAL_AI_PVP = 7,
	}

	public enum Transition
	{
		None = 0,
		StartTutStateMachine = 1,
		StartGameStateMachine = 2,
		IntroFinished = 3,
		SetupCompleted = 9,
		SetupStart = 10,
		StartGamePlay = 11,
		TraningEnd = 12,
		OnGameBroken = 15,
		Result = 16,
		LeaveGame = 17,
		SetupCompletedWhilePlaying = 18,
		GameEndTimeOver = 19,
		GameEndDeath = 20,
	}

	public enum WinType
	{
		PlayerWin = 0,
		MonsterWin,
		TimeOver,
	}
}
