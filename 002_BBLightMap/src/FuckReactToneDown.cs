/*
 * Keeps target's active state in step with LightmapManager.IsToneDown and calls SetActive only
 * when the flag changes. Disabling hides target and clears the cached flag, so re-enabling resyncs
 * from off.
 */
using UnityEngine;
using BBLightMap;

public class FuckReactToneDown : MonoBehaviour {

    [SerializeField]
    private GameObject target;

    private bool last_activated_ = false;

    void OnDisable()
    {
        last_activated_ = false;
        target.SetActive(false);
    }

    void Update()
    {
        if (LightmapManager.instance == null)
            return;

        if( LightmapManager.instance.IsToneDown != last_activated_ )
        {
            last_activated_ = LightmapManager.instance.IsToneDown;
            target.SetActive(last_activated_);
        }
    }
}
