/*
 * Reports whether an evolve step succeeded through one bool, on a component attached by Create.
 */
using UnityEngine;

public class EvolveResult : ASingleValue, IEvolveResult
{
    #region field
	public bool Result_;
    #endregion field

    #region function
    public override ASingleValue Create(GameObject go)
    {
        return go.AddComponent<EvolveResult>();
    }
    #endregion function

    #region property
	public bool Result { get { return Result_; } }
    #endregion property
}
