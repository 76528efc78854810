/*
 * Networked AI input that can also carry a remote device's input. On a non-server peer flagged as
 * terminal owner, UnityUpdate reads the local InputManager masks and option and sends them to the
 * server through the OnMaskChanged RPC, which replaces the curr_ masks and received_opt_. Queries
 * combine those received masks with the AI's own SetSignal masks when auto-handling is on, and
 * LateUpdate strips the signal bits from the received masks each frame. Consumption on the server
 * is sent to the other peers, which apply it to their own InputManager.
 */
using UnityEngine;
using BeardedManStudios.Network;


// InputWrp_NetAIPlayer 
public class InputWrp_NetAIPlayer : SimpleNetworkedMonoBehavior, IPlayerInput, IAIInputHandle
{
    // masks sent from client
    int last_shared_mask;
    int last_left_mask;
    int last_right_mask;

    // masks cached from RPC
    int curr_shared_mask;
    /// <summary>
    /// Replaced whole by each OnMaskChanged; LateUpdate clears their SigMask bits, so received held
    /// states persist until the next message while signals are dropped at the end of the frame.
    /// </summary>
    int curr_left_mask;
    int curr_right_mask;

    /// <summary>
    /// The AI's own masks, written by SetSignal, with s_mask kept as l_mask | r_mask.
    /// </summary>
    int s_mask;
    int l_mask;
    int r_mask;
    short opt_;

    /// <summary>
    /// Option uses received_opt_ only with auto-handling on and opt_ at 0.
    /// </summary>
    short received_opt_;

    [SerializeField]
    bool is_active;
    [SerializeField]
    bool is_autohandle;
    [SerializeField]
    bool isTerminalOwner;

    int sharedMask
    {
        get
        {
            if (is_autohandle)
                return s_mask | curr_shared_mask;

            return s_mask; 
        }
    }
    int leftMask
    {
        get
        {
            if (is_autohandle)
                return l_mask | curr_left_mask;

            return l_mask;   
        }
    }
    int rightMask
    {
        get
        {
            if (is_autohandle)
                return r_mask | curr_right_mask;

            return r_mask;   
        }   
    }
    short Option
    {
        get
        {
            if (is_autohandle) {
                if ( opt_ != 0 )
                    return opt_;
                return received_opt_;
            }
            return opt_;
        }
    }

    public bool IsActive
    {
        get { return is_active; }
    }
    
    /// <summary>
    /// Only a non-server peer with this flag set sends its local input in UnityUpdate.
    /// </summary>
    public void SetTerminalOwner( bool b )
    {
        isTerminalOwner = b;
    }

    // clearing AI's input masks
    public void SetClear()
    {
        s_mask =
        l_mask = 
        r_mask = 0;
        opt_ = 0;
    }

    public void SetOwner( bool b )
    {
        
    }

    public void SetAutoHandleActive(bool b)
    {
        is_autohandle = b;
    }

    public void SetOption(short opt)
    {
        opt_ = opt;
    }

    public void SetSignal( APlayerInput.SigType t, APlayerInput.SideType st )
    {
        switch (st) {
            case APlayerInput.SideType.DontCare: 
                l_mask |= (int)t;
                r_mask |= (int)t;
                break;
            case APlayerInput.SideType.Left: 
                l_mask |= (int)t;
                break;                
            case APlayerInput.SideType.Right: 
                r_mask |= (int)t;
                break;                                
        }

        s_mask = l_mask | r_mask;
    }

    void Awake()
    {
        is_active = false;
        is_autohandle = false;

        OnClear();
    }    

    /// <summary>
    /// Returns early on an unchanged value, so OnClear runs only on a real change and wipes stale
    /// received and AI masks.
    /// </summary>
    public void SetActiveInput( bool b )
    {
        if ( b == is_active )
            return;

        is_active = b;

        OnClear();
    }

    public int GetSigMask(APlayerInput.SideType t) 
    {
        if ( !is_active )
            return 0;

        switch (t) {
            case APlayerInput.SideType.DontCare: return sharedMask;
            case APlayerInput.SideType.Left: return leftMask;
            case APlayerInput.SideType.Right: return rightMask;
        }
        return 0;
    }

    /// <summary>
    /// Only the server sends consumption on to the other peers; on a client the call has no effect.
    /// </summary>
    public void OnConsume( APlayerInput.SigType t, APlayerInput.SideType st )
    {
        if ( !is_active )
            return; 
            
        if (OwningNetWorker.IsServer)
            RPC("OnConsumed", NetworkReceivers.Others, (int)t, (int)st );
    }

    public bool IsState(APlayerInput.SigType t, APlayerInput.SideType st)
    {
        if ( !is_active )
            return false;

        short temp;
        return IsState(t, st, out temp);
    }

    public bool IsState(APlayerInput.SigType t, APlayerInput.SideType st, out short opt)
    {
        opt = Option;

        if ( !is_active )
            return false;

        if ( t == APlayerInput.SigType.DontCheck )
            return false;

        if ( t == APlayerInput.SigType.DonCare )
            return true;

        // Value 0 asks whether the side has no non-pad bits; anything else needs all its bits, so
        // a shared mask of 0b0110 holds 0b0100.
        int shared_mask = sharedMask & ~APlayerInput.PadMask;
        int left_mask = leftMask & ~APlayerInput.PadMask;
        int right_mask = rightMask & ~APlayerInput.PadMask;

        switch(st) {
            case APlayerInput.SideType.DontCare:
                return (int)t == 0 ? (shared_mask == 0) : ((sharedMask & (int)t) == (int)t);
            case APlayerInput.SideType.Left:
                return (int)t == 0 ? (left_mask == 0) : ((leftMask & (int)t) == (int)t);
            case APlayerInput.SideType.Right:
                return (int)t == 0 ? (right_mask == 0) : ((rightMask & (int)t) == (int)t);
        }
        return false;
    }

    /// <summary>
    /// Unlike SetClear, this also zeroes the last sent masks, the received masks and the received
    /// option.
    /// </summary>
    public void OnClear()
    {
        last_shared_mask = 
        last_left_mask = 
        last_right_mask = 0;

        curr_shared_mask =
        curr_left_mask = 
        curr_right_mask = 0;

        s_mask =
        l_mask =
        r_mask = 0;
        opt_ = 0;
        received_opt_ = 0;
    }

    /// <summary>
    /// The send stops if there is no InputManager, the input is inactive, this peer is the server,
    /// or it is not the terminal owner; the Escape check sits before the server check, so it also
    /// runs on an active server.
    /// </summary>
    protected override void UnityUpdate()
    {
        base.UnityUpdate();

        if (MonoSingleton_Scene<InputManager>.instance == null)
            return;

        if ( !is_active )
            return;

        if ( Input.GetKeyDown(KeyCode.Escape) )
            DebugConsole.Clear();

        if ( OwningNetWorker.IsServer ) {
            return;
        }

        if ( !isTerminalOwner )
            return;
            
        int l = MonoSingleton_Scene<InputManager>.instance.GetSigMask(APlayerInput.SideType.Left);
        int r = MonoSingleton_Scene<InputManager>.instance.GetSigMask(APlayerInput.SideType.Right);
        int s = MonoSingleton_Scene<InputManager>.instance.GetSigMask(APlayerInput.SideType.DontCare);

        // While any side holds a signal bit, the masks are sent every frame; otherwise they are
        // sent only when they differ from the last send. last_ stores masks without signal bits,
        // so after a frame with signal plus pad bit P, a frame with just P sends nothing.
        if (  ( s & APlayerInput.SigMask ) != 0 || ( l & APlayerInput.SigMask ) != 0 || ( r & APlayerInput.SigMask ) != 0 ) {
            RPC("OnMaskChanged", NetworkReceivers.Server, l, r, s, MonoSingleton_Scene<InputManager>.instance.Option );
            last_left_mask = l & ~APlayerInput.SigMask;
            last_right_mask = r & ~APlayerInput.SigMask;
            last_shared_mask = s & ~APlayerInput.SigMask;
        }
        else {
            if ( last_left_mask != l || last_right_mask != r || last_shared_mask != s ) {
                RPC("OnMaskChanged", NetworkReceivers.Server, l, r, s, MonoSingleton_Scene<InputManager>.instance.Option );
                last_left_mask = l & ~APlayerInput.SigMask;
                last_right_mask = r & ~APlayerInput.SigMask;
                last_shared_mask = s & ~APlayerInput.SigMask;
            }
        }
    }

    void LateUpdate()
    {
        if ( !is_active )
            return;

        curr_left_mask &= ~APlayerInput.SigMask;
        curr_right_mask &= ~APlayerInput.SigMask;
        curr_shared_mask &= ~APlayerInput.SigMask;
    }

    /// <summary>
    /// Replaces the received masks rather than OR-ing into them, so a released bit on the client
    /// arrives here as a cleared bit.
    /// </summary>
    [BRPC]
    void OnMaskChanged( int left_mask, int right_mask, int shared_mask, short opt )
    {
        curr_left_mask = left_mask;
        curr_right_mask = right_mask;
        curr_shared_mask = shared_mask;
        received_opt_ = opt;
    }

    /// <summary>
    /// Runs on peers receiving OnConsume's RPC and, if active, passes the consumed type and side to
    /// their own InputManager.
    /// </summary>
    [BRPC]
    void OnConsumed( int _type, int _side )
    {
        if ( !is_active )
            return;
            
        MonoSingleton_Scene<InputManager>.instance.OnConsume( (APlayerInput.SigType)_type, (APlayerInput.SideType)_side );
    }
}
