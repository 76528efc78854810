/*
 * Forwards a local player's input queries to the scene's InputManager singleton behind an
 * is_active gate: while inactive, GetSigMask gives 0 and both IsState overloads give false; while
 * active, the answers are InputManager's. OnConsume and OnClear forward regardless of the flag.
 */
using UnityEngine;

public class InputWrp_LocalPlayer : APlayerInput
{
    [SerializeField]
    bool is_active;
    bool is_owner;
    
    public override bool IsActive
    {
        get { return is_active; }
    }
    
    void Awake()
    {
        // Resets the serialized flag so every instance starts inactive until SetActiveInput(true).
        is_active = false;
    }
    
    public override void SetOwner( bool b )
    {
        is_owner = b;
    }
    
    public override void SetActiveInput( bool b )
    {
        is_active = b;
    }

    public override int GetSigMask(SideType t)
    {
        if ( !is_active )
            return 0;
            
        return MonoSingleton_Scene<InputManager>.instance.GetSigMask(t);
    }

    public override bool IsState(SigType t, SideType st)
    {
        if (MonoSingleton_Scene<InputManager>.instance == null)
            return false;

        if ( !is_active )
            return false;

        return MonoSingleton_Scene<InputManager>.instance.IsState( t, st ); 
    }
    public override bool IsState(SigType t, SideType st, out short opt)
    {
        // opt is set to 0 first so it has a value when the method returns false early.
        opt = 0;
        
        if (MonoSingleton_Scene<InputManager>.instance == null)
            return false;

        if ( !is_active )
            return false;

        return MonoSingleton_Scene<InputManager>.instance.IsState( t, st, out opt ); 
    }

    public override void OnConsume( SigType t, SideType st )
    {
        MonoSingleton_Scene<InputManager>.instance.OnConsume( t, st ); 
    }


    public override void OnClear()
    {
        if (MonoSingleton_Scene<InputManager>.instance == null)
            return;

        MonoSingleton_Scene<InputManager>.instance.OnClear();
    }

}
