/*
 * Times how long the attack button stays held during an attack window. While the button is held
 * outside a window, Update asks the sibling PlayerStateReceiver to attack each frame. AttackStart
 * opens a window and restarts the timer, which latches _isAttack once the hold reaches _stopTime,
 * and AttackEnd closes the window.
 */
using UnityEngine;

public class AttackInput : MonoBehaviour
{
    [SerializeField]
    private float _stopTime;

    private float _time;
    private bool _isPress;
    private bool _isAttack;
    private bool _isAttackStart;

    private PlayerStateReceiver _stateReceiver;

    public bool IsAttackStart
    {
        get { return _isAttackStart; }
    }

    void Awake()
    {
        _stateReceiver = GetComponent<PlayerStateReceiver>();
    }

    void Update()
    {
        //애니매이션 상태가 아니면 공격 합니다.
        if (_isPress && !_isAttackStart && _stateReceiver != null)
            _stateReceiver.OnAttack();

        if (!_isAttackStart)
            return;
        if (_isAttack)
            return;

        // _time is tested before it grows, so with _stopTime 0 a held button latches on the first
        // frame after AttackStart; once latched, the early return above stops the timer until
        // AttackStart or AttackEnd resets it.
        if (_time >= _stopTime && _isPress)
        {
            _isAttack = true;
        }
        // Counts real seconds, also while timeScale is 0: deltaTime 0.008 at timeScale 0.5 adds 0.016.
        _time += Time.unscaledDeltaTime;
    }

    private void Combo10()
    {
        if (_stateReceiver != null)
            _stateReceiver.OnCombo10();
    }

    private void AttackButtonPress()
    {
        _isPress = true;
    }

    private void AttackButtonRelease()
    {
        _isPress = false;
    }

    public void AttackEnd()
    {
        _isAttackStart = false;
        _isAttack = false;
    }

    public void AttackStart()
    {
        _isAttackStart = true;
        _isAttack = false;
        _time = 0f;
    }

    public void AttackNextStart()
    {
    }
}
