using System;
using UnityEngine;

/// <summary>
/// The scene's screen input. Once a frame it runs both sides' OnFrame and takes their masks: Left,
/// Right, and DontCare for either side. A reader consumes what it used, for the rest of the frame
/// and, for held bits, until pressed again. Option is the slot of the joystick command entered and
/// not yet consumed, -1 when there is none.
/// </summary>
public class InputManager : MonoSingleton_Scene<InputManager>
{
    [SerializeField] PlayerSideInput leftSide;
    [SerializeField] PlayerSideInput rightSide;

    int left_;
    int right_;
    short option_ = -1;
    Action onJoystickConsumed_;

    public short Option { get { return option_; } }

    /// <summary>The last timing-gauge result: 100 perfect, 50 good, -1 a miss.</summary>
    public short NormalGuageCharge { get; private set; }

    void Update()
    {
        if (leftSide != null) { leftSide.OnFrame(); left_ = leftSide.Mask; }
        if (rightSide != null) { rightSide.OnFrame(); right_ = rightSide.Mask; }
    }

    public int GetSigMask(APlayerInput.SideType t)
    {
        switch (t) {
            case APlayerInput.SideType.Left: return left_;
            case APlayerInput.SideType.Right: return right_;
        }
        return left_ | right_;
    }

    public bool IsState(APlayerInput.SigType t, APlayerInput.SideType st)
    {
        short temp;
        return IsState(t, st, out temp);
    }

    /// <summary>The wrappers' rule: 0 asks for no button held (pad bits aside), else every bit of t.</summary>
    public bool IsState(APlayerInput.SigType t, APlayerInput.SideType st, out short opt)
    {
        opt = option_;
        if (t == APlayerInput.SigType.DontCheck) return false;
        if (t == APlayerInput.SigType.DonCare) return true;

        int mask = GetSigMask(st);
        return (int)t == 0 ? (mask & ~APlayerInput.PadMask) == 0 : (mask & (int)t) == (int)t;
    }

    /// <summary>Takes t's bits off the side (both for DontCare) and uses up a pending joystick command.</summary>
    public void OnConsume(APlayerInput.SigType t, APlayerInput.SideType st)
    {
        int bits = (int)t;
        var held = (APlayerInput.SigType)(bits & ~APlayerInput.SigMask);
        if (st != APlayerInput.SideType.Right) {
            left_ &= ~bits;
            if (leftSide != null) leftSide.On_State(held, false);
        }
        if (st != APlayerInput.SideType.Left) {
            right_ &= ~bits;
            if (rightSide != null) rightSide.On_State(held, false);
        }

        if (option_ == -1) return;
        var consumed = onJoystickConsumed_;
        option_ = -1;
        onJoystickConsumed_ = null;
        if (consumed != null) consumed();
    }

    public void OnClear()
    {
        left_ = right_ = 0;
        if (leftSide != null) leftSide.OnClear();
        if (rightSide != null) rightSide.OnClear();
        option_ = -1;
        onJoystickConsumed_ = null;
    }

    public void OnEnterJoystickCommand(short slot, Action onConsumed)
    {
        option_ = slot;
        onJoystickConsumed_ = onConsumed;
    }

    /// <summary>Drops the pending command if it is the one entered with this callback.</summary>
    public void OnLeaveJoystickCommand(Action onConsumed)
    {
        if (option_ == -1 || onJoystickConsumed_ != onConsumed) return;
        option_ = -1;
        onJoystickConsumed_ = null;
    }

    public void OnNormalGuageCharged(short charge)
    {
        NormalGuageCharge = charge;
    }
}
