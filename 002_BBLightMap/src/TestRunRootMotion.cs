/*
 * Moves a CharacterController by the animator's root motion plus a decaying horizontal push that
 * the F key triggers. The push coroutine is never started; OnAnimatorMove advances it by hand one
 * step per call, so the decay runs with the animation callback.
 */
using UnityEngine;
using System.Collections;

public class TestRunRootMotion : MonoBehaviour {
    [SerializeField]
    Animator _animator;
    [SerializeField]
    CharacterController _characterCtrl;

    public float forceSpeed = 1;
    public float forcePower = 1;
    Vector3 currForce = Vector3.zero;
    IEnumerator procForce;
    public void SetForceImpulse(Vector3 force)
    {
        // Flattens the force onto the ground plane but keeps its original length; for example,
        // (3,4,0) becomes (5,0,0).
        currForce = force;
        currForce.y = 0;
        currForce.Normalize();
        currForce *= force.magnitude;
        procForce = ProcesureForce();
    }
    IEnumerator ProcesureForce()
    {
        while(true)
        {
            // Each step covers 20 times deltaTime of the remaining distance to zero, about a third
            // per step at 60 fps.
            currForce = Vector3.Lerp(currForce, Vector3.zero, Time.deltaTime * 20);
            if(currForce.magnitude < 0.01f)
            {
                currForce = Vector3.zero;
                procForce = null;
            }
            yield return 0;
        }
    }

    void OnAnimatorMove()
    {
        if (procForce != null)
        {
            procForce.MoveNext();
        }

        // With no push and only tiny root motion, skips the move entirely.
        if(currForce.magnitude == 0f)
        {
            if(_animator.deltaPosition.magnitude < 0.01f)
            {
                return;
            }
        }

        if (_animator.deltaPosition.y < 0)
        {
            Debug.LogError("Fucking Down!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
        }
        _characterCtrl.Move(_animator.deltaPosition + currForce * Time.deltaTime);
    }

    void Update () {
        if(Input.GetKeyDown(KeyCode.F))
        {
            SetForceImpulse(transform.forward * forcePower);
        }
	}
}
