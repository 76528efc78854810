/*
 * ToneMappedControl finds each material on its Renderer whose shader name contains "Tonemapped"
 * and gives each one its own ToneMappedMat, then fans activation out to all of them. Each
 * ToneMappedMat eases three shader floats, _Gain, _Knee and _Compress. On activate they move from
 * their values at initialization toward the control's targets, and on deactivate they move back,
 * with one coroutine per float. Speeds scale unscaled frame time, so easing continues while
 * Time.timeScale is 0.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace BBLightMap
{
    [RequireComponent(typeof(Renderer))]
    public class ToneMappedControl : ALightmapCon
    {
        private List<ToneMappedMat> component_list;

        /// <summary>
        /// Targets the materials ease toward on activation; each _Speed value scales how fast its
        /// float moves.
        /// </summary>
        public float Gain = -1f;
        public float Gain_Speed = 1f;

        public float Knee = 0.5f;
        public float Knee_Speed = 1f;

        public float Compress = 0.33f;
        public float Compress_Speed = 1f;

        void Awake()
        {
            component_list = new List<ToneMappedMat>();
        }

        public override void OnInitialize()
        {
            // Renderer.materials returns per-renderer material instances, so the changes below
            // leave the shared material assets untouched.
            var mats = GetComponent<Renderer>().materials;

            foreach (var mat in mats)
            {
                if (mat.shader.name.Contains("Tonemapped"))
                {
                    // Each matching material gets its own ToneMappedMat on this GameObject, so a
                    // renderer with two tonemapped materials ends up with two components.
                    ToneMappedMat tm = gameObject.AddComponent<ToneMappedMat>();
                    tm.OnInitialze(mat, Gain, Knee, Compress, Gain_Speed, Knee_Speed, Compress_Speed);
                    component_list.Add(tm);
                }
            }
        }

        public override void OnActivate()
        {
            foreach (var tm in component_list)
            {
                tm.OnActivate();
            }
        }

        public override void OnDeactivate()
        {
            foreach (var tm in component_list)
            {
                tm.OnDeactivate();
            }
        }
    }

    public class ToneMappedMat : MonoBehaviour
    {
        private Material mat;
        private float default_gain;
        private float curr_gain;
        private float target_gain;

        private float default_knee;
        private float curr_knee;
        private float target_knee;

        private float default_compress;
        private float curr_compress;
        private float target_compress;

        private float gain_speed;
        private float knee_speed;
        private float compress_speed;

        void Awake()
        {
        }

        public void OnInitialze(Material m, float t_gain, float t_knee, float t_compress, float s_gain, float s_knee, float s_compress)
        {
            mat = m;

            // Starting values are read from the material here, and OnDeactivate eases back to
            // exactly these.
            default_gain = m.GetFloat("_Gain");
            curr_gain = default_gain;
            target_gain = t_gain;

            default_knee = m.GetFloat("_Knee");
            curr_knee = default_knee;
            target_knee = t_knee;

            default_compress = m.GetFloat("_Compress");
            curr_compress = default_compress;
            target_compress = t_compress;

            gain_speed = s_gain;
            knee_speed = s_knee;
            compress_speed = s_compress;
        }

        public void OnActivate()
        {
            // Stops fades from an earlier call; the curr_* values persist, so reversing mid-fade
            // continues from where each value stands rather than jumping.
            StopAllCoroutines();
            StartCoroutine(_GainUpdate(target_gain));
            StartCoroutine(_KneeUpdate(target_knee));
            StartCoroutine(_CompressUpdate(target_compress));
        }

        public void OnDeactivate()
        {
            StopAllCoroutines();
            StartCoroutine(_GainUpdate(default_gain));
            StartCoroutine(_KneeUpdate(default_knee));
            StartCoroutine(_CompressUpdate(default_compress));
        }

        IEnumerator _GainUpdate(float target)
        {
            while (true)
            {
                // Gain stops within 0.1 of its target, while knee and compress stop within 0.01.
                // The exact target is then written so the final value lands precisely.
                if (Mathf.Abs(target - curr_gain) < 0.1f)
                {
                    mat.SetFloat("_Gain", target);
                    yield break;
                }

                // The Lerp fraction is unscaledDeltaTime times speed: at 60 fps and speed 1 it is
                // about 0.017, so a gap of 1 shrinks to about 0.983 in one frame. Lerp clamps a
                // fraction of 1 or more, which reaches the target in one step.
                curr_gain = Mathf.Lerp(curr_gain, target, Time.unscaledDeltaTime * gain_speed);
                mat.SetFloat("_Gain", curr_gain);

                yield return 0;

            }
        }

        IEnumerator _KneeUpdate(float target)
        {
            while (true)
            {
                if (Mathf.Abs(target - curr_knee) < 0.01f)
                {
                    mat.SetFloat("_Knee", target);
                    yield break;
                }

                curr_knee = Mathf.Lerp(curr_knee, target, Time.unscaledDeltaTime * knee_speed);
                mat.SetFloat("_Knee", curr_knee);

                yield return 0;
            }
        }

        IEnumerator _CompressUpdate(float target)
        {
            while (true)
            {
                if (Mathf.Abs(target - curr_compress) < 0.01f)
                {
                    mat.SetFloat("_Compress", target);
                    yield break;
                }

                curr_compress = Mathf.Lerp(curr_compress, target, Time.unscaledDeltaTime * compress_speed);
                mat.SetFloat("_Compress", curr_compress);

                yield return 0;
            }
        }
    }
}
