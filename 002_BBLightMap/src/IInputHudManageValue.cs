/*
 * Maps each HUD button type to its button state.
 */
using System.Collections.Generic;

public interface IInputHudManageValue : ISingleValue, IStoreValue
{
	Dictionary<InputHudManageValue.BtnType, InputHudManageValue.BtnState> Map { get; }
}
