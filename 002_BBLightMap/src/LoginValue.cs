/*
 * Component-backed login record: public fields hold whether login succeeded and a character count,
 * which are read through ILoginValue. Create attaches a fresh instance to a GameObject.
 */
using UnityEngine;

public class LoginValue : ASingleValue, ILoginValue
{
    public bool IsLoginSuccess_;
    public uint CharCount_;

    public LoginValue()
    {
    }

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<LoginValue>();
    }

    public bool IsLoginSuccess { get { return IsLoginSuccess_; } }
    public uint CharCount { get { return CharCount_; } }
}
