using System.Collections.Generic;

/// <summary>
/// The account and character screens' part of the relay: nickname, character cards and selection,
/// display character, mode scroll, the representative character, the setup chain's lists.
/// </summary>
public partial class M3_InteralPacketProvider
{
	public void OnDisconnect()
	{
		generalPublisher.SetDisconnect();
	}

	public void OnChangeNickName(string nickName)
	{
		AccountValue account = Account();
		account.Nick_ = nickName;
		account.OnRefresh(true);
	}

	/// <summary>
	/// One card per character that has a free start product, in table order.
	/// </summary>
	public void OnCharacterCardRefresh()
	{
		ListValue cards = StoreManager.instance.GetList("Pages.Character.CardList") as ListValue;
		cards.Clear();
		List<string> freeIDList = BBDataTable.DataTablePublisher.Instance.GetFreeProductCharacterIndex();
		for (int i = 0; i < freeIDList.Count; ++i)
		{
			uint charIndex = uint.Parse(freeIDList[i]);
			CharacterCardValue card = cards.Get<CharacterCardValue>(cards.Count);
			card.index_ = charIndex;
			card.charName_ = BBDataTable.DataTablePublisher.Instance.GetCharacterName(charIndex);
			card.startWeapon_ = BBDataTable.DataTablePublisher.Instance.GetCharacterStartWeapon(charIndex);
			card.canFree_ = true;
		}
		cards.OnRefresh(true);
	}

	public void OnSelectCharacterCardIndex(int index, uint skinIndex)
	{
		OwnSelectCharacterScrollValue scroll = StoreManager.instance.GetSingle("Pages.Character.SelectCharacterScroll") as OwnSelectCharacterScrollValue;
		scroll.OwnSelectCharacterIndex_ = index;
		scroll.OwnSelectCharcterSkinIndex_ = skinIndex;
		scroll.OnRefresh(true);
	}

	public void OnSelectCharacterRefresh()
	{
		(StoreManager.instance.GetSingle("Pages.Character.SelectCharacterScroll") as ASingleValue).OnRefresh(true);
	}

	/// <summary>
	/// The character shown on the creation page: the selected card's character and start weapon, in
	/// the selected skin.
	/// </summary>
	public void OnSetInitCharacterCreateDisplayCharacterRefresh()
	{
		ICharacterCardValue card = UICharacterManager.instance.selectCard;
		IOwnSelectCharacterScrollValue scroll = StoreManager.instance.GetSingle("Pages.Character.SelectCharacterScroll") as IOwnSelectCharacterScrollValue;
		SetDisplayCharacter(card.Index, card.StartWeapon, scroll.OwnSelectCharcterSkinIndex);
	}

	/// <summary>
	/// The character shown on the character pages is the representative character as equipped.
	/// </summary>
	public void OnSetInitDisplayCharacterRefresh()
	{
		ICharacterValue rep = StoreManager.instance.GetSingle("_General.Owner.RepChar") as ICharacterValue;
		SetDisplayCharacter(rep.CharIndex, rep.WeaponIndex, rep.SkinIndex);
	}

	void SetDisplayCharacter(uint charIdx, uint weaponIdx, uint skinIdx)
	{
		DisplayCharacterValue display = StoreManager.instance.GetSingle("Pages.Character.DisplayCharacter") as DisplayCharacterValue;
		display.charIdx_ = charIdx;
		display.weaponIdx_ = weaponIdx;
		display.skinIdx_ = skinIdx;
		display.OnRefresh(true);
	}

	public void OnSelectModeIndex(int index)
	{
		ModeScrollIndexValue scroll = StoreManager.instance.GetSingle("Pages.Mode.ModeScroll") as ModeScrollIndexValue;
		scroll.ModeIndex_ = index;
	}

	public void OnSelectModeRefresh()
	{
		(StoreManager.instance.GetSingle("Pages.Mode.ModeScroll") as ASingleValue).OnRefresh(true);
	}

	public void OnRefreshRepCharacter()
	{
		(StoreManager.instance.GetSingle("_General.Owner.RepChar") as ASingleValue).OnRefresh(true);
	}

	public void OnSetInitDailyCheckList()
	{
		(StoreManager.instance.GetSingle("Pages.DailyCheck.DailyCheck") as ASingleValue).OnRefresh(true);
	}
}
