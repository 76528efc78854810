/*
 * Free product timers, buy flag, and remaining time as seconds or hours/minutes.
 */
using UnityEngine;
using System;

public interface IFreeProductValue : ISingleValue, IStoreValue
{
	DateTime FullStackChargeTime	{ get; }
	bool IsPossibleBuy				{ get; }
	uint RemainSecond				{ get; }
	int RemainHour					{ get; }
	int RemainMin					{ get; }
	DateTime BoxOpenAbleTime		{ get; }
}
