/*
 * Passes the animator's root motion to registered receivers instead of moving anything itself.
 * When enabled, it waits for a parent and then sends its own GameObject upward so ancestors can
 * register with OnAddReceiver. Disabling clears the list, so receivers must register again after
 * re-enabling.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class RootAnimation : MonoBehaviour
{
    Animator _animator;
    CharacterController _characterCtrl;

    List<ARootMotionReceiver> rootReceivers;
    public void OnAddReceiver(ARootMotionReceiver rcv)
    {
        rootReceivers.Add(rcv);
    }

    void Awake()
    {
        _animator = gameObject.GetComponent<Animator>();
        rootReceivers = new List<ARootMotionReceiver>();
    }

    void OnEnable()
    {
        StartCoroutine(_Link());
    }
    IEnumerator _Link()
    {
        // Polls once per frame, and an object that never gets a parent never sends the message.
        while(transform.parent == null)
        {
            yield return 0;
        }
        gameObject.SendMessageUpwards("OnAwakeRootAnimation", gameObject, SendMessageOptions.DontRequireReceiver); 
    }

    void OnDisable()
    {
        rootReceivers.Clear();
    }

    void OnAnimatorMove()
    {
        foreach (ARootMotionReceiver rcv in rootReceivers)
        {
            if (rcv != null)
            {
                rcv.OnAnimatorMove_(_animator, base.transform.forward);
            }
        }
     }

    void OnRootMotion()
    {
    }

    void OffRootMotion(float val)
    {
    }
}
