/// <summary>
/// Keeps the character card the player has chosen on the character pages (the cards are the list
/// at Pages.Character.CardList).
/// </summary>
public class UICharacterManager : MonoSingleton_Scene<UICharacterManager>
{
	public ICharacterCardValue selectCard;

	/// <summary>
	/// The first card is chosen.
	/// </summary>
	public void OnInitSelectCharacter()
	{
		selectCard = StoreManager.instance.GetList("Pages.Character.CardList").Get(0) as ICharacterCardValue;
	}
}
