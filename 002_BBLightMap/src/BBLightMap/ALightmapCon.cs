/*
 * Base for the controls LightmapManager collects, initializes once, then activates or deactivates
 * on each tone switch.
 */
using UnityEngine;

namespace BBLightMap
{
    public abstract class ALightmapCon : MonoBehaviour
    {
        public abstract void OnInitialize();

        public abstract void OnActivate();

        public abstract void OnDeactivate();
    }
}
