/// <summary>
/// A Unity component carrying one canBuy flag, false by default, written through canBuy_ and read
/// through ICharacterBuyButtonValue.
/// </summary>
public class CharacterBuyButtonValue : ASingleValue, ICharacterBuyButtonValue
{
    #region CharacterBuyButton

    public bool canBuy_ = false;

    #region implement ICharacterBuyButtonValue

    public bool canBuy { get { return canBuy_; } }

    #endregion
    #endregion

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<CharacterBuyButtonValue>();
    }
}
