/*
 * Lets AI code play through the APlayerInput interface: SetSignal and SetOption store per-side
 * signal bits and a short option, and GetSigMask and IsState answer from those stored values. With
 * auto-handling on, each side's stored mask is OR-ed with the scene InputManager's live mask for
 * that side, and a zero option falls back to InputManager's option, so AI and device input
 * combine. A second class, InputWrp_DummyPlayer, reports inactive and empty for every query and
 * ignores every setter.
 */
using UnityEngine;
using BeardedManStudios.Network;


public class InputWrp_AIPlayer : APlayerInput, IAIInputHandle
{
    /// <summary>
    /// s_mask equals l_mask | r_mask after each SetSignal; all three masks and opt_ stay set until
    /// OnClear or SetClear zeroes them.
    /// </summary>
    int s_mask;
    int l_mask;
    int r_mask;
    short opt_;

    bool is_owner;
    [SerializeField]
    bool is_active;
    [SerializeField]
    bool is_autohandle;

    /// <summary>
    /// Example with auto-handling: s_mask 0b0100 and an InputManager shared mask of 0b0010 give
    /// 0b0110; without auto-handling the result is just 0b0100.
    /// </summary>
    int sharedMask
    {
        get
        {
            if (is_autohandle)
                return s_mask | MonoSingleton_Scene<InputManager>.instance.GetSigMask(SideType.DontCare);

            return s_mask; 
        }
    }
    int leftMask
    {
        get
        {
            if (is_autohandle)
                return l_mask | MonoSingleton_Scene<InputManager>.instance.GetSigMask(SideType.Left);

            return l_mask;   
        }
    }
    int rightMask
    {
        get
        {
            if (is_autohandle)
                return r_mask | MonoSingleton_Scene<InputManager>.instance.GetSigMask(SideType.Right);

            return r_mask;   
        }   
    }
    /// <summary>
    /// An opt_ of 0 counts as unset, so a SetOption(0) lets InputManager's option through when
    /// auto-handling.
    /// </summary>
    short Option
    {
        get
        {
            if (is_autohandle) {
                if ( opt_ != 0 )
                    return opt_;
                return MonoSingleton_Scene<InputManager>.instance.Option;
            }
            return opt_;
        }
    }

    public override bool IsActive
    {
        get { return is_active; }
    }
    
    /// <summary>
    /// Awake turns both serialized flags off, so inspector values for them do not carry into play.
    /// </summary>
    void Awake()
    {
        is_active = false;
        is_autohandle = false;

        OnClear();
    }    

    public override void SetOwner( bool b )
    {
        is_owner = b;
    }

    public void SetAutoHandleActive(bool b)
    {
        is_autohandle = b;
    }

    public override void OnClear()
    {
        s_mask =
        l_mask = 
        r_mask = 0;
        opt_ = 0;
    }

    public override void SetActiveInput( bool b )
    {
        is_active = b;

        OnClear();
    }

    public override int GetSigMask(SideType t)
    {        
        switch (t) {
            case SideType.DontCare: return sharedMask;
            case SideType.Left: return leftMask;
            case SideType.Right: return rightMask;
        }
        return 0;
    }

    public override bool IsState(SigType t, SideType st)
    {
        short temp;
        return IsState(t, st, out temp);
    }
    /// <summary>
    /// opt is filled before any early return, so callers get the current option even when the
    /// answer is false.
    /// </summary>
    public override bool IsState(SigType t, SideType st, out short opt)
    {
        opt = Option;

        if ( t == SigType.DontCheck )
            return false;
            
        if ( t == SigType.DonCare )
            return true;

        // For the owner, SIG_PressPassive is answered by InputManager alone, option included,
        // ignoring the stored masks.
        if ( is_owner && t == SigType.SIG_PressPassive ) {
            if (MonoSingleton_Scene<InputManager>.instance == null)
                return false;
                
            return MonoSingleton_Scene<InputManager>.instance.IsState( t, st, out opt ); 
        }

        // A query for value 0 is true only when the side has no non-pad bits; any other value
        // needs all its bits set in the full mask, pad bits included. Example: a left mask of
        // 0b1010 matches 0b0010 but not 0b0110.
        int shared_mask = sharedMask & ~PadMask;
        int left_mask = leftMask & ~PadMask;
        int right_mask = rightMask & ~PadMask;

        switch(st) {
            case SideType.DontCare:
                return (int)t == 0 ? (shared_mask == 0) : ((sharedMask & (int)t) == (int)t);
            case SideType.Left:
                return (int)t == 0 ? (left_mask == 0) : ((leftMask & (int)t) == (int)t);
            case SideType.Right:
                return (int)t == 0 ? (right_mask == 0) : ((rightMask & (int)t) == (int)t);
        }
        return false;
    }

    public override void OnConsume( SigType t, SideType st )
    {

    }

    public void SetClear()
    {
        OnClear();
    }

    public void SetOption(short opt)
    {
        opt_ = opt;
    }

    /// <summary>
    /// DontCare writes the bit to both sides; bits accumulate across calls until a clear, and an
    /// unrecognized side changes nothing.
    /// </summary>
    public void SetSignal( SigType t, SideType st )
    {
        switch (st) {
            case SideType.DontCare: 
                l_mask |= (int)t;
                r_mask |= (int)t;
                break;
            case SideType.Left: 
                l_mask |= (int)t;
                break;                
            case SideType.Right: 
                r_mask |= (int)t;
                break;                                
        }

        s_mask = l_mask | r_mask;
    }
}

public class InputWrp_DummyPlayer : APlayerInput
{
    public override bool IsActive
    {
        get { return false; }
    }
    
    public override void SetOwner( bool b )
    {
        
    }


    public override void SetActiveInput( bool b )
    {
        
    }

    public override int GetSigMask(SideType t)
    {
        return 0;
    }

    public override bool IsState(SigType t, SideType st)
    {
        return false;
    }
    public override bool IsState(SigType t, SideType st, out short opt)
    {
        opt = 0;
        return false;
    }

    public override void OnConsume( SigType t, SideType st )
    {
        
    }

    public override void OnClear()
    {
        
    }
}
