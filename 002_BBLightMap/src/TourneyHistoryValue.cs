/*
 * Records one tournament entry: id, last time, tournament type, and win and loss counts. All
 * default to zero or an empty DateTime.
 */
using UnityEngine;
using System;

public class TourneyHistoryValue : ASingleValue, ITourneyHistoryValue
{
	#region field
	public ulong			Tournament_ID_		= 0;
	/// <summary>
	/// new DateTime() is DateTime.MinValue, which is the value read until a time is written.
	/// </summary>
	public System.DateTime 	LastTime_			= new System.DateTime();
	public eTourneyType		Tournament_type_	= 0;         // 0:이벤트         1:일일         2:정규   3:연합 
	public uint				Win_				= 0;
	public uint				Lose_				= 0;

	#endregion field
	
	#region function
	public override ASingleValue Create(GameObject go)
	{
		return go.AddComponent<TourneyHistoryValue>();
	}
	#endregion function
	#region property
	public ulong Tournament_ID
	{
		get { return Tournament_ID_; }
	}
	public System.DateTime LastTime
	{
		get { return LastTime_; }
	}
	public eTourneyType Tournament_type
	{
		get { return Tournament_type_; }
	}
	public uint Win
	{
		get { return Win_; }
	}
	public uint Lose
	{
		get { return Lose_; }
	}
	#endregion property
}
