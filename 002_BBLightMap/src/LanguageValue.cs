/*
 * Holds the selected eLanguage value on a component attached by Create.
 */
using UnityEngine;

public class LanguageValue : ASingleValue, ILanguageValue
{
    #region field
    public eLanguage LanguageType_;
    #endregion

    #region function
    public override ASingleValue Create(GameObject go)
    {
        return go.AddComponent<LanguageValue>();
    }
    #endregion

    #region property
    public eLanguage LanguageType { get { return LanguageType_; } }
    #endregion
}
