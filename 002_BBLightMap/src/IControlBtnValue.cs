/*
 * Control button state: combo count and sequence, current and next spin commands, cancel flags and
 * speed balance.
 */
using UnityEngine;

public interface IControlBtnValue : ISingleValue, IStoreValue
{
	int ComboCount { get; }
	CommandType CurrCommand { get; }
	CommandType NextSpinCommand { get; }
	bool IsCancelCommandOn { get; }
	float SpeedBalance { get; }
	int ComboSeq { get; }
	bool IsCanceled { get; }
}
