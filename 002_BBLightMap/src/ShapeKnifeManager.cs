/*
 * Runs a timed round. A button calls StartCheckTime, which enables touch, picks a random result
 * count, disables the shared buttons and starts a per-second countdown that updates a label and
 * turns a clock dial. When the countdown ends, touch is disabled and the result-button tweens
 * play. ShowResultBtn then shows an object and, 3.5 seconds later, the result panel with the
 * count. ShapeTween and ShapeLabel components add themselves to the public lists, and SetTween and
 * SetLabel address them by ShapeState.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using System;

public class ShapeKnifeManager : MonoBehaviour {
    public enum ShapeState {
        None,
        Result,
        TimesBtn,
        ResultCnt,
        ResultBtn,
        ResultBtnBundl,
        BackBtn,
    }

    public static ShapeKnifeManager instance;

    [SerializeField] private UILabel labels_;
    private int timeCnt;
    private string timeStr;

    public List<ShapeTween> tweens_;
    public List<ShapeLabel> s_labels_;

    public bool isTouch;


    [SerializeField] private GameObject movilGameObj;
    [SerializeField] private TweenRotation tr_;
    private bool isFirstClock;

    [SerializeField] private int[] mins;
    [SerializeField] private int[] maxs;

    private int showResultCnt;
    private TimeSpan ts;
    private TimeSpan ts2;
    private void Awake() {
        instance = this;
    }

    public void StartCheckTime(int times_,int idx) {
        timeCnt = times_;
        isTouch = true;
        StartClock();
        // Random.Range with ints excludes its maximum, so the +1 makes maxs[idx] reachable: mins 2
        // and maxs 5 give 2 to 5.
        this.showResultCnt = UnityEngine.Random.Range(mins[idx], maxs[idx]+1);
        StartCoroutine(ClickTime());

        ShapeBtnManager.instance.SetBtnState(false);
    }

    IEnumerator ClickTime() {
        labels_.enabled = true;

        // Under an hour, TimeSpan.ToString gives hh:mm:ss with hours 00, so Substring(3) leaves
        // mm:ss: 90 seconds gives 00:01:30, shown as 01:30.
        if (timeCnt < 3600) {
            ts = TimeSpan.FromSeconds(timeCnt);
            ts2 = new TimeSpan(ts.Hours, ts.Minutes, ts.Seconds);
            timeStr = ts2.ToString().Substring(3);
        } else {
            ts = TimeSpan.FromSeconds(timeCnt);
            ts2 = new TimeSpan(ts.Hours, ts.Minutes, ts.Seconds);
            timeStr = ts2.ToString();    
        }

        labels_.text = "Time : " + timeStr;

        while (timeCnt > 0) {
            yield return new WaitForSeconds(1);
            timeCnt--;
            StartClock();
            if (timeCnt < 3600) {
                ts = TimeSpan.FromSeconds(timeCnt);
                ts2 = new TimeSpan(ts.Hours, ts.Minutes, ts.Seconds);
                timeStr = ts2.ToString().Substring(3);
            } else {
                ts = TimeSpan.FromSeconds(timeCnt);
                ts2 = new TimeSpan(ts.Hours, ts.Minutes, ts.Seconds);
                timeStr = ts2.ToString();
            }

            labels_.text = "Time : " + timeStr;
        }
        labels_.enabled = false;
        isTouch = false;
        // Clearing isFirstClock makes the next round's first StartClock play without shifting the
        // rotation.
        isFirstClock = false;
        SetTween(true, ShapeState.ResultBtn);
        
    }

	 
    public void ShowResultBtn() {
        movilGameObj.SetActive(true);
        SetTween(false, ShapeState.ResultBtn);
        Invoke("ShowResultPanel", 3.5f);
    }

    private void ShowResultPanel() {
        SetTween(true, ShapeState.Result);
        SetLabel("+ " + this.showResultCnt, ShapeState.ResultCnt);
    }

    private void StartClock() {
        if (isFirstClock) {
            float toz;
            // Each later call moves the tween a quarter turn on from where the last one ended: a
            // to.z of 0 becomes from 0, to -90.
            toz = tr_.to.z - 90;
            tr_.from = tr_.to;
            tr_.to.z = toz;
            tr_.ResetToBeginning();
        } else {
            isFirstClock = true;
        }
        tr_.PlayForward();
    }

    /// <summary>
    /// Matches on the state each registered tween was given; a state with no tween does nothing.
    /// </summary>
    public void SetTween(bool isTrue, ShapeState states) {
        for (int i = 0; i < tweens_.Count; ++i) {
            if (tweens_[i].state_ == states) {
                tweens_[i].SetTween(isTrue);
            }
        }
    }

    public void SetLabel(string str,ShapeState states) {
        for (int i = 0; i < s_labels_.Count; ++i) {
            if (s_labels_[i].state_ == states ) {
                s_labels_[i].SetLabel(str);
            }
        }
    }
}
