/*
 * Limit time as a DateTime, with remaining hours and minutes.
 */
using System;

public interface ILimitTimeValue : ISingleValue, IStoreValue
{
	DateTime LimitTime		{ get; }
	int RemainHour			{ get; }
	int RemainMin			{ get; }
}
