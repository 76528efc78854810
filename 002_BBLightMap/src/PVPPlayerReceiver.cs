/*
 * Receives state callbacks and relays initialize, intro, start and end to _receiveObj as messages
 * by name, ignoring missing receivers. The hit, stun, knockback, airborne, die and counter
 * callbacks do nothing.
 */
using UnityEngine;

public class PVPPlayerReceiver : AStateReceiver {
    [SerializeField]
    private GameObject _receiveObj;

    public override void OnInitialize() {
        // _receiveObj must be assigned, in the inspector or through SetReceiveObj, before the
        // first callback.
        _receiveObj.SendMessage("Initialize", SendMessageOptions.DontRequireReceiver);
    }

    public override void OnIntro() {
        _receiveObj.SendMessage("OnIntro", SendMessageOptions.DontRequireReceiver);
    }

    public override void OnStart() {
        _receiveObj.SendMessage("OnStart", SendMessageOptions.DontRequireReceiver);
    }

    public override void OnEnd() {
        _receiveObj.SendMessage("OnEnd", SendMessageOptions.DontRequireReceiver);
    }

    public void SetReceiveObj(GameObject receiveObj) {
        _receiveObj = receiveObj;
    }

    public override void OnHit(bool isKnockback) {
    }

    public override void OnStun() {
    }

    public override void OnKnockBack() {
    }

    public override void OnAirBorne() {
    }

    public override void OnDie() {
    }

    public void CounterWait() {
    }

    public void CounterStart() {
    }

    public void CounterEnd() {
    }
}
