using System.Collections.Generic;

/// <summary>
/// The state of each HUD button, shared through the store.
/// </summary>
public class InputHudManageValue : ASingleValue, IInputHudManageValue
{
    public enum BtnType
    {
    }

    public enum BtnState
    {
    }

    public Dictionary<BtnType, BtnState> Map_ = new Dictionary<BtnType, BtnState>();
    public Dictionary<BtnType, BtnState> Map { get { return Map_; } }
}
