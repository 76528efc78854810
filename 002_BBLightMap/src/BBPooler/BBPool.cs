using UnityEngine;

namespace BBPooler
{
    /// <summary>
    /// A pool whose objects are its children: an object out in use is active, a pooled one inactive.
    /// </summary>
    public class BBPool : MonoBehaviour
    {
        /// <summary>
        /// Takes every object back into the pool.
        /// </summary>
        public void WithDrawAll()
        {
            for (int i = 0; i < transform.childCount; ++i)
                transform.GetChild(i).gameObject.SetActive(false);
        }
    }
}
