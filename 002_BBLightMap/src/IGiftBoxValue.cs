/*
 * Gift box slot state with lock flags, unlock time, remaining hours and minutes, price and new
 * marker.
 */
using System;

public interface IGiftBoxValue : ISingleValue, IStoreValue
{
	bool IsEmptyBox { get; }
	DateTime UnlockTime		{ get; } // 잠금 해제시 설정되는 상자 오픈 시간
	eGiftBox BoxType		{ get; }
	bool CanUnlock			{ get; }
	bool IsUnLocking		{ get; }
	bool IsLock				{ get; }
	int BoxSlot				{ get; }
	int RemainHour			{ get; }
	int RemainMin			{ get; }
	int LockPrice			{ get; }
	bool NewBox				{ get; }
}
