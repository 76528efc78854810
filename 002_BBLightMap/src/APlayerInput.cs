using UnityEngine;

/// <summary>
/// A character's input: signal bits per side. One-shot bits (SigMask) last one frame; the other
/// bits are held states that last until released. The layout travels as an int over the network.
/// </summary>
public abstract class APlayerInput : MonoBehaviour, IPlayerInput
{
    public enum SigType
    {
        // Sentinels, compared before any bit test: never a single bit.
        DontCheck = -1,
        DonCare = -2,

        Click_AttackA = 1 << 0,
        Click_AttackB = 1 << 1,
        Click_Defense = 1 << 2,
        Click_Provoke = 1 << 3,
        Click_Pad_Up = 1 << 4,
        Click_Pad_Down = 1 << 5,
        Click_Pad_Left = 1 << 6,
        Click_Pad_Right = 1 << 7,
        Flick_Up = 1 << 8,
        Flick_Down = 1 << 9,
        Flick_Left = 1 << 10,
        Flick_Right = 1 << 11,
        Pad_Up = 1 << 12,
        Pad_Down = 1 << 13,
        Pad_Left = 1 << 14,
        Pad_Right = 1 << 15,
        Pressed_AttackA = 1 << 16,
        Pressed_AttackB = 1 << 17,
        Pressed_Defense = 1 << 18,
        Pressed_Grab = 1 << 19,
        Pressed_Ultimate = 1 << 20,
        Pressed_Berserk = 1 << 21,
        Released_AttackA = 1 << 22,
        Released_Pad_Up = 1 << 23,
        Swift_Pad = 1 << 24,
        SIG_PressPassive = 1 << 25,
    }

    public enum SideType
    {
        DontCare,
        Left,
        Right,
    }

    /// <summary>The pad's bits: held directions, neutral, and the pad's one-shot swipes.</summary>
    public const int PadMask = (int)(SigType.Click_Pad_Up | SigType.Click_Pad_Down | SigType.Click_Pad_Left | SigType.Click_Pad_Right
        | SigType.Pad_Up | SigType.Pad_Down | SigType.Pad_Left | SigType.Pad_Right | SigType.Released_Pad_Up | SigType.Swift_Pad);

    /// <summary>One-shot bits: clicks, flicks, swipes, the attack release and the passive press.</summary>
    public const int SigMask = (int)(SigType.Click_AttackA | SigType.Click_AttackB | SigType.Click_Defense | SigType.Click_Provoke
        | SigType.Click_Pad_Up | SigType.Click_Pad_Down | SigType.Click_Pad_Left | SigType.Click_Pad_Right
        | SigType.Flick_Up | SigType.Flick_Down | SigType.Flick_Left | SigType.Flick_Right
        | SigType.Released_AttackA | SigType.Swift_Pad | SigType.SIG_PressPassive);

    public abstract bool IsActive { get; }
    public abstract void SetOwner(bool b);
    public abstract void SetActiveInput(bool b);
    public abstract int GetSigMask(SideType t);
    public abstract bool IsState(SigType t, SideType st);
    public abstract bool IsState(SigType t, SideType st, out short opt);
    public abstract void OnConsume(SigType t, SideType st);
    public abstract void OnClear();
}
