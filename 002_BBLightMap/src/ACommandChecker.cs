/*
 * Declares the abstract contract that a character's command-checker component must meet. It covers
 * setup through InitializeCommChecker, input checks that report whether a command is available or
 * ready, and DoCommand calls that return the attack info to perform. It also requires the
 * hit-event callbacks of HitEventInterface. The only concrete logic is the static
 * IsSpinCommandType range test.
 */
using UnityEngine;

public abstract class ACommandChecker : MonoBehaviour, HitEventInterface {

    public abstract void InitializeCommChecker( ACharacterManager charMan, string classType );

    //=================================
    // checking
    public abstract void ClearCommand();

    public abstract string LastCheckAnimType { get; }
    public abstract bool CheckCommand();

    public abstract bool CheckModeCommand( CommSearchMode _mode = CommSearchMode.Normal );
    public abstract bool CheckChargedCommand();

    public abstract bool HasCommand( string skill_code );
    public abstract bool ReadyCommand( string skill_code );

    public abstract IAttackInfo DoCommand();
    public abstract IAttackInfo DoCommand( string skill_code );

    public abstract bool CheckCommCombination( CommandType _type, CommandDir _dir );

    /// <summary>
    /// Relies on the declaration order of CommandType: every value whose integer lies from
    /// SpinComm_0 to SpinCommCharged inclusive counts as a spin command. For t equal to SpinComm_0
    /// the scaled index is 0, so the result is true; any value declared after SpinCommCharged fails
    /// the first check.
    /// </summary>
    public static bool IsSpinCommandType( CommandType t ) {
        const int LOWER_BOUND_INDEX = (int)CommandType.SpinComm_0;
        const int UPPER_BOUND_INDEX = (int)CommandType.SpinCommCharged;

        int TypeIndex = (int)t;
        if ( TypeIndex > UPPER_BOUND_INDEX ) return false;

        // Subtracting the lower bound turns the second check into a sign test, since values
        // declared before SpinComm_0 come out negative.
        int scaledTypeIndex = TypeIndex - LOWER_BOUND_INDEX;
        if ( scaledTypeIndex < 0 ) return false;

        return true;
    }

    public abstract IAttackInfo GetReadyAttackInfo();

    public abstract void OnTargeted( IHitInfo _info );

    //=================================
    // receiving hit events
    public abstract void OnAttackStart( IHitInfo _info );
    public abstract void OnAttack( IHitInfo _info );
    public abstract void OnEvade( IHitInfo _info );
    public abstract void OnBeHit( IHitInfo _info );
    public abstract void OnHit( IHitInfo _info );
    public abstract void OnHitFail( IHitInfo _info );
    public abstract void PreHitConsume( IHitInfo _info );
    public abstract void PreGuardConsume( IHitInfo _info );
    public abstract void PreCounterConsume( IHitInfo _info );
    public abstract void OnHitConsume( IHitInfo _info );
    public abstract void OnGuardConsume( IHitInfo _info );
    public abstract void OnCounterConsume( IHitInfo _info );
    public abstract void OnJustDamage( IHitInfo _info );
    public abstract void OnGrabBreak( IHitInfo _info );
}
