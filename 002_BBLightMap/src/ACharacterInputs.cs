/*
 * Abstract base for a character's input source: it fixes the bit values of signals, buttons and
 * attack directions, and declares the queries a concrete source must answer, namely a local move
 * vector, a moving flag, and button and signal masks that GetBtnState tests one flag at a time.
 */
using UnityEngine;


public abstract class ACharacterInputs : MonoBehaviour
{
    public enum SigType
    {
        None            = 0,

        Flick_Up        = (1 << 1),
        Flick_Down      = (1 << 2),
        Flick_Left      = (1 << 3),
        Flick_Right     = (1 << 4),

        Attack_A            = (1 << 5),
        Attack_B            = (1 << 6),
        Defense             = (1 << 7),
    }

    /// <summary>
    /// BtnType orders its flick bits differently from SigType, so Flick_Left is 4 here but 8 in
    /// SigType, and a flick value keeps its meaning only within its own enum.
    /// </summary>
    public enum BtnType
    {
        Flick_Up        = (1 << 1),
        Flick_Left      = (1 << 2),
        Flick_Right     = (1 << 3),
        Flick_Down      = (1 << 4),

        Attack_A    = (1 << 11),
        Skill_B     = (1 << 12),
        Skill_C     = (1 << 13),
        Gesture     = (1 << 14),
        Skill_K     = (1 << 15),
    }
    
    /// <summary>
    /// AttackDirection reuses the four BtnType flick bits and adds bit 0 as None, so N_Forward is
    /// (1 &lt;&lt; 1) | (1 &lt;&lt; 0) = 3.
    /// </summary>
    public enum AttackDirection
    {
        None        = (1 << 0),

        Forward     = (int)BtnType.Flick_Up,
        Left        = (int)BtnType.Flick_Left,
        Right       = (int)BtnType.Flick_Right,
        Back        = (int)BtnType.Flick_Down,

        N_Forward   = Forward | None,
    }

    public abstract Vector3 LocalDir { get; }
    public abstract bool IsMove { get; }
    public abstract int BtnMask { get; }
    public abstract bool GetBtnState(BtnType t);
    public abstract int SigMask { get; }
    public abstract bool GetBtnState(SigType t);
    
    public abstract APlayerInput PInput { get; }
}
