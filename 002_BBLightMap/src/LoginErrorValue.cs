/*
 * Carries the cl_ms.Error from a login attempt on a component attached by Create.
 */
using UnityEngine;

public class LoginErrorValue : ASingleValue, ILoginErrorValue
{
    #region field
    public cl_ms.Error LoginError_;
    #endregion

    #region function
    public override ASingleValue Create(GameObject go)
    {
        return go.AddComponent<LoginErrorValue>();
    }
    #endregion

    #region property
    public cl_ms.Error LoginError { get { return LoginError_; } }
    #endregion
}
