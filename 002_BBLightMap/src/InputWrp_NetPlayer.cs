/*
 * Carries a human player's input over the network. On an active client, UnityUpdate samples the
 * local InputManager masks and option and sends them to the server through OnMaskChanged; on the
 * server the received masks answer GetSigMask and IsState, with the option kept as trigger_slot,
 * and the server's OnConsume is echoed to the other peers' InputManager. Before that,
 * OnSpawnedOwnerSide starts a once-a-second search, on the client and through OnSpawnHost on the
 * server, for the game player whose wrapper uid matches; a match activates this component and
 * hands it to that player.
 */
using UnityEngine;
using BeardedManStudios.Network;
using BBGame;


// NetworkedMonoBehavior
public class InputWrp_NetPlayer : SimpleNetworkedMonoBehavior, IPlayerInput
{
    /// <summary>
    /// Last masks sent, stored without signal bits so that a held state is not resent every frame.
    /// </summary>
    int last_shared_mask;
    int last_left_mask;
    int last_right_mask;
    /// <summary>
    /// Last received masks; LateUpdate removes their signal bits each frame.
    /// </summary>
    int curr_shared_mask;
    int curr_left_mask;
    int curr_right_mask;
    
    /// <summary>
    /// Set by OnMaskChanged and not reset by OnClear.
    /// </summary>
    short trigger_slot;

    [SerializeField]
    bool is_active;

    public bool IsActive
    {
        get { return is_active; }
    }

    void Awake()
    {
        is_active = false;
        last_shared_mask =
        last_left_mask = 
        last_right_mask = 0;

        curr_shared_mask =
        curr_left_mask = 
        curr_right_mask = 0;
    }

    public void SetActiveInput( bool b )
    {
        // Returns early on an unchanged value, so OnClear runs only on a real change.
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
            case APlayerInput.SideType.DontCare: return curr_shared_mask;
            case APlayerInput.SideType.Left: return curr_left_mask;
            case APlayerInput.SideType.Right: return curr_right_mask;
        }
        return 0;
    }

    // client <-> inputmanager
    public void OnConsume( APlayerInput.SigType t, APlayerInput.SideType st )
    {
        if ( !is_active )
            return; 
            
        // Only the server echoes consumption; the other peers apply it in OnConsumed.
        if (OwningNetWorker.IsServer)
            RPC("OnConsumed", NetworkReceivers.Others, (int)t, (int)st );
    }


    // inputmanager
    public bool IsState(APlayerInput.SigType t, APlayerInput.SideType st)
    {
        if ( !is_active )
            return false;

        short temp;
        return IsState(t, st, out temp);
    }
    public bool IsState(APlayerInput.SigType t, APlayerInput.SideType st, out short opt)
    {
        // opt is set before the early returns, so it carries the last trigger_slot even when the
        // answer is false.
        opt = trigger_slot;

        if ( !is_active )
            return false;
        
        if ( t == APlayerInput.SigType.DontCheck )
            return false;

        if ( t == APlayerInput.SigType.DonCare )
            return true;

        // Value 0 is true when the side has no non-pad bits; otherwise all bits of t must be set
        // in the full received mask, so 0b0110 holds 0b0010.
        int shared_mask = curr_shared_mask & ~APlayerInput.PadMask;
        int left_mask = curr_left_mask & ~APlayerInput.PadMask;
        int right_mask = curr_right_mask & ~APlayerInput.PadMask;

        switch(st) {
            case APlayerInput.SideType.DontCare:
                return (int)t == 0 ? (shared_mask == 0) : ((curr_shared_mask & (int)t) == (int)t);
            case APlayerInput.SideType.Left:
                return (int)t == 0 ? (left_mask == 0) : ((curr_left_mask & (int)t) == (int)t);
            case APlayerInput.SideType.Right:
                return (int)t == 0 ? (right_mask == 0) : ((curr_right_mask & (int)t) == (int)t);
        }
        return false;
    }

    public void OnClear()
    {
        last_shared_mask =
        last_left_mask = 
        last_right_mask = 0;

        curr_shared_mask =
        curr_left_mask = 
        curr_right_mask = 0;
    }

    protected override void UnityUpdate()
    {
        base.UnityUpdate();

        if (MonoSingleton_Scene<InputManager>.instance == null)
            return;

        if ( !is_active )
            return;

        if ( Input.GetKeyDown(KeyCode.Escape) )
            DebugConsole.Clear();

        // The server only stores and answers; sampling happens on clients.
        if ( OwningNetWorker.IsServer )
            return;

        int l = MonoSingleton_Scene<InputManager>.instance.GetSigMask(APlayerInput.SideType.Left);
        int r = MonoSingleton_Scene<InputManager>.instance.GetSigMask(APlayerInput.SideType.Right);
        int s = MonoSingleton_Scene<InputManager>.instance.GetSigMask(APlayerInput.SideType.DontCare);

        // Signal bits force a send every frame; otherwise a send happens only when a mask differs
        // from the last one sent.
        if (  ( s & APlayerInput.SigMask ) != 0 || ( l & APlayerInput.SigMask ) != 0 || ( r & APlayerInput.SigMask ) != 0 ) {
            RPC("OnMaskChanged", NetworkReceivers.Server, l, r, s, MonoSingleton_Scene<InputManager>.instance.Option);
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
    /// Overwrites the received masks and the option with each message from the client.
    /// </summary>
    [BRPC]
    void OnMaskChanged( int left_mask, int right_mask, int shared_mask, short trigger_slot )
    {
        curr_left_mask = left_mask;
        curr_right_mask = right_mask;
        curr_shared_mask = shared_mask;
        // The parameter shadows the field, hence this.
        this.trigger_slot = trigger_slot;
    }

    [BRPC]
    void OnConsumed( int _type, int _side )
    {
        if ( !is_active )
            return;
            
        MonoSingleton_Scene<InputManager>.instance.OnConsume( (APlayerInput.SigType)_type, (APlayerInput.SideType)_side );
    }


    uint uid_;

    /// <summary>
    /// Searches the player list by uid. On a match it sets is_active directly, bypassing
    /// SetActiveInput and its OnClear, passes itself to ActivateOwner, and calls CancelInvoke,
    /// which stops every pending Invoke on this component and ends the one-second repeat. Without a
    /// match it simply runs again a second later.
    /// </summary>
    void _LinkController()
    {
        var players = MonoSingleton_Scene<BBGameMain>.instance.netInstance.netGameHandler.PlayerList;
        for ( int i = 0; i < players.Count; ++i ) 
        {
            var player = players[i];
            if ( player.NetPlayerWrapper.Uid == uid_ ) 
            {
                Debug.LogError( "[InputWrp_NetPlayer] _LinkController found : " + uid_ );
                
                is_active = true;
                player.ActivateOwner( this );
                CancelInvoke();
                break;
            }
        }
    }

    // SERVER ONLY
    [BRPC]
    void OnSpawnHost( uint uid )
    {
        // Stores the uid and starts the link search at once, then repeats it every second.
        Debug.LogError("[InputWrp_NetPlayer] OnSpawnHost : " + uid);
        uid_ = uid;
        InvokeRepeating("_LinkController", 0.0f, 1.0f);
    }

    // CLIENT ONLY
    public void OnSpawnedOwnerSide( uint uid )
    {
        // Starts the same search locally and asks the server to run it through OnSpawnHost, so
        // both sides link their copy.
        Debug.LogError("[InputWrp_NetPlayer] OnSpawnedOwnerSide : " + uid);

        uid_ = uid;
        InvokeRepeating("_LinkController", 0.0f, 1.0f);
        RPC( "OnSpawnHost", NetworkReceivers.Server, uid );
    }

}
