/*
 * Drives the animator's MoveSpeed float by easing it toward a target speed. SpeedUp raises the
 * target to 1.2, SpeedDown sets it to 0, and Update lowers it to 0.7 while the Monster-tagged
 * object is close in front.
 */
using UnityEngine;

public class SetMoveSpeed : MonoBehaviour {

    private Animator _animator;
    private float    _speed;
    private float    _moveSpeed;

    private Transform _trans;

    private Transform _monsterTrans;
    private float     _cosAngle;

    // Use this for initialization
    void Awake () {
        _animator = GetComponent<Animator>();

        _trans = transform;
        // About 0.866; a dot product above it means the monster lies within 30 degrees of forward.
        _cosAngle = Mathf.Cos(30.0f * Mathf.Deg2Rad);
    }

    void SpeedUp(){
        _speed = 1.2f;
    }

    void SpeedDown(){
        _speed = 0;
        _moveSpeed = 0;
    }

	// Update is called once per frame
	void Update () {
        if (_monsterTrans == null){
            GameObject enemy = GameObject.FindGameObjectWithTag("Monster");

            if (enemy != null){
                _monsterTrans = enemy.transform;
            }
        } else {
            if (_speed != 0){
                // プレイヤーとモンスター距離は5m以下で、プレイヤーの正面にモンスターがいれば、速度下げる
                if (Vector3.Distance(_trans.position, _monsterTrans.position) < 5f &&
                    Vector3.Dot((_monsterTrans.position - _trans.position).normalized, _trans.forward) > _cosAngle) {
                    _speed = 0.7f;

                } else {
                    _speed = 1.2f;
                }
            }
        }

        // Unscaled time makes the easing ignore Time.timeScale; at 60 fps each frame closes about
        // 8% of the gap.
        _moveSpeed = Mathf.Lerp(_moveSpeed, _speed, Time.unscaledDeltaTime * 5f);

        if (_animator != null) {
           _animator.SetFloat("MoveSpeed", _moveSpeed);
        }
	}
}
