/// <summary>
/// Single flag telling whether the character can be bought.
/// </summary>
public interface ICharacterBuyButtonValue : ISingleValue, IStoreValue
{
    bool canBuy { get; }
}
