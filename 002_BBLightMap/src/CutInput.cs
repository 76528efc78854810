/*
 * Reads the first touch as a swipe and queues its direction as one of eight 45-degree sectors,
 * numbered 0 to 7 clockwise from up. A new touch clears the queue and records its start point;
 * when that touch ends, one sector is queued, taken from the vector pointing from the end point
 * back to the start point.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CutInput : MonoBehaviour
{
    private Vector3 _mouseDownVec;
    private Vector3 _mouseUpVec;
    private Queue<int> _angleQueue = new Queue<int>();

    public Queue<int> AngleQueue { get { return _angleQueue; } }
    public int[] Values { get { return _angleQueue.ToArray(); } }

    public void OnClear()
    {
        _angleQueue.Clear();
    }

	void OnEnable ()
    {
        _angleQueue.Clear();
	}

    void Update()
    {
        if (Input.touchCount > 0)
        {
            Touch touch = Input.touches[0];
            switch (touch.phase)
            {
                case TouchPhase.Began:
                    _mouseDownVec = touch.position;
                    OnClear();
                    break;

                case TouchPhase.Ended:
                    _mouseUpVec = touch.position;
                    OnSignal();
                    break;
            }
        }
    }

    private void OnSignal()
    {
        // Nothing more is queued once three sectors are held.
        if (_angleQueue.Count > 2)
            return;

        Vector3 v = _mouseDownVec - _mouseUpVec;
        v.Normalize();

        float angle = Vector3.Angle(Vector3.up, v);
        if (Vector3.Dot(Vector3.right, v) < 0)
            angle = 360 - angle;

        // Example: a vector pointing straight left has angle 90, flipped to 270, giving sector 6;
        // angles from 337.5 upward round to 8 and wrap to 0, and Mathf.RoundToInt sends exact
        // halves to the even sector, so 22.5 degrees gives 0.
        int sector = Mathf.RoundToInt(angle / 45f);
        if (sector == 8)
            sector = 0;

        _angleQueue.Enqueue(sector);
    }
}
