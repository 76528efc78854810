using UnityEngine;

/// <summary>
/// Takes a character's round and hit states from the battle.
/// </summary>
public abstract class AStateReceiver : MonoBehaviour
{
    public abstract void OnInitialize();
    public abstract void OnIntro();
    public abstract void OnStart();
    public abstract void OnEnd();
    public abstract void OnHit(bool isKnockback);
    public abstract void OnStun();
    public abstract void OnKnockBack();
    public abstract void OnAirBorne();
    public abstract void OnDie();
}
