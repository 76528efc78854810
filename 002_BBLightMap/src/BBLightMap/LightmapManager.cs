/*
 * Fades a scene light between the intensity it had at OnAwake and a fixed low level, and switches
 * a set of tone controls along with it. OnStart walks ToneControlRoot to collect and initialize
 * those controls, so OnTrigger can later reach every one of them. OnTrigger is the single switch
 * point: it cancels any running fade, starts a new one, flips every control and sets IsToneDown.
 * OnEnterToneDown and OnLeaveToneDown count distinct owners and call it only at the edges.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace BBLightMap
{
    /// <summary>
    /// Dims map_light for tone-down moments and starts the tone controls found under
    /// ToneControlRoot. Owners register through OnEnterToneDown and OnLeaveToneDown: only the first
    /// enter dims, and only the last leave restores.
    /// </summary>
    public class LightmapManager : MonoSingleton_Scene<LightmapManager>
    {
        #region variables_

        [SerializeField]
        private Transform ToneControlRoot;
        private List<ALightmapCon> ToneControlers;

        [SerializeField]
        private Light map_light;
        /// <summary>
        /// Light intensity captured in OnAwake; recovery fades and OnDisable both return to it.
        /// </summary>
        private float default_intensity;

        int camMask;
        /// <summary>
        /// Dimmed intensity that ToneDown and MapHide fade toward.
        /// </summary>
        float tonedown_intencity = 0.1f;
        private bool is_tone_down_ = false;

        List<GameObject> valid_owner = new List<GameObject>();
        /// <summary>
        /// Always equals valid_owner.Count, because the two only change together and duplicate or
        /// unknown owners are turned away first.
        /// </summary>
        private int down_ref_count = 0;
        #endregion

        #region property
        public bool IsToneDown
        {
            get { return is_tone_down_; }
        }

        #endregion
        #region internal_func

        // 루트 밑 차일드한테 리스트 
        private void _Recursively(List<ALightmapCon> list, Transform root)
        {
            // Depth-first: a child's control is added and initialized before that child's own
            // descendants are visited, and the root itself is never checked, only what lies below
            // it.
            for (int i = 0; i < root.childCount; ++i)
            {
                var child = root.GetChild(i);
                var con = child.GetComponent<ALightmapCon>();
                if (con != null) 
                {
                    list.Add(con);
                    con.OnInitialize();
                }
                _Recursively(list, child);
            }
        }

        void OnDisable()
        {
            // Snaps the light back at once rather than fading, and clears the flag.
            map_light.intensity = default_intensity;
            is_tone_down_ = false;
        }
        #endregion
        public override void OnAwake()
        {
            ToneControlers = new List<ALightmapCon>();

            default_intensity = map_light.intensity;            
        }

        public override void OnStart()
        {
            _Recursively(ToneControlers, ToneControlRoot);
        }

        protected override void OnLeaveScene_()
        {
            base.OnLeaveScene_();
        }

        public void OnTrigger(TriggerType t)
        {
            // Cancels a fade still in flight, so only the newest target drives the light.
            StopAllCoroutines();

            switch (t)
            {
                case TriggerType.ToneRecover:
                case TriggerType.MapRecover:
                    StartCoroutine(_ToneChange(default_intensity));
                    foreach (var con in ToneControlers) con.OnDeactivate();
                    // The flag flips immediately, before the fade finishes, so IsToneDown reports
                    // the requested state, not the light's current brightness.
                    is_tone_down_ = false;
                    break;
                case TriggerType.ToneDown:
                case TriggerType.MapHide:
                    StartCoroutine(_ToneChange(tonedown_intencity));
                    foreach (var con in ToneControlers) con.OnActivate();
                    is_tone_down_ = true;
                    break;
            }
        }

        IEnumerator _ToneChange(float target_intensity)
        {
            // Each frame closes a tenth of the remaining gap, e.g. 1.0 toward 0.1 gives 0.91, then
            // 0.829. The step is per frame, not per second, so fade time depends on frame rate.
            // The loop ends once Mathf.Approximately treats the two values as equal.
            while (Mathf.Approximately(map_light.intensity, target_intensity) == false)
            {
                map_light.intensity = Mathf.Lerp(map_light.intensity, target_intensity, 0.1f);
                yield return 0;
            }
        }

        public void OnEnterToneDown(GameObject owner)
        {
            if (valid_owner.Contains(owner))
                return;

            valid_owner.Add(owner);
            down_ref_count++;

            // Trace: A enters (count 1, dims), B enters (2, no call), A leaves (1, no call), B
            // leaves (0, recovers).
            if (down_ref_count > 1)
                return;


            OnTrigger(TriggerType.ToneDown);
        }

        public void OnLeaveToneDown(GameObject owner)
        {
            if (valid_owner.Contains(owner) == false)
                return;

            valid_owner.Remove(owner);
            down_ref_count--;

            if (down_ref_count > 0)
                return;

            OnTrigger(TriggerType.ToneRecover);
        }

        public void OnEnterTrigger(GameObject owner, TriggerType t)
        {
        }

        public void OnLeaveTrigger(GameObject owner, TriggerType t)
        {
        }

        #region test
        void Update()
        {
            // Pressing Space maps to ToneDown and releasing it to ToneRecover; keypad Enter does
            // the same with MapHide and MapRecover. These calls go straight to OnTrigger and
            // bypass the owner count.
            if (Input.GetKeyDown(KeyCode.Space))
                OnTrigger(TriggerType.ToneDown);
            if (Input.GetKeyUp(KeyCode.Space))
                OnTrigger(TriggerType.ToneRecover);
            if (Input.GetKeyDown(KeyCode.KeypadEnter))
                OnTrigger(TriggerType.MapHide);
            if (Input.GetKeyUp(KeyCode.KeypadEnter))
                OnTrigger(TriggerType.MapRecover);

        }

        #endregion
    }
}
