/*
 * Wraps a single flag telling whether the start action is allowed. Create attaches it to a
 * GameObject, and the property reads it back.
 */
using UnityEngine;

public class AssassinStart : ASingleValue, IAssassinStart
{
    #region field
    public bool IsAbleAssassinStart_;
    #endregion field

    #region method
    public override ASingleValue Create(GameObject go)
    {
        return go.AddComponent<AssassinStart>();
    }
    #endregion method

    #region property
    public bool IsAbleAssassinStart { get { return IsAbleAssassinStart_; } }
    #endregion property
}
