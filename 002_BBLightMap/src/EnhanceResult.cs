/*
 * Reports whether an enhance step succeeded through one bool, on a component attached by Create.
 */
using UnityEngine;

public class EnhanceResult : ASingleValue, IEnhanceResult
{
    #region field
	public bool Result_;
    #endregion field

    #region function
    public override ASingleValue Create(GameObject go)
    {
        return go.AddComponent<EnhanceResult>();
    }
    #endregion function

    #region property
	public bool Result { get { return Result_; } }
    #endregion property
}
