/// <summary>
/// Contracts for AI input control and for two read-only value records: AP amounts with their timer
/// fields, and an async battle profile with win/loss counts and equipped skill and item arrays.
/// </summary>
public interface IAIInputHandle
  {
    void SetOwner(bool b);
    void SetAutoHandleActive(bool b);
    void SetClear();
    void SetOption(short opt);
    void SetSignal(APlayerInput.SigType t, APlayerInput.SideType st);
}

public interface IAPValue : ISingleValue
{
	uint MaxAP { get; }
	uint CurrAP { get; }
	System.DateTime APTimeToMax { get; }
	ulong APCoolTime { get; }
}
public interface IASyncBattleInfoValue : ISingleValue
{
	bool IsSearch { get; }
	uint NormalWin { get; }
	uint NormalLose { get; }
	uint TourneyWin { get; }
	uint TourneyLose { get; }
	uint CharacterIndex { get; }
	uint CharacterLevel { get; }
	uint MaxSkillSlot { get; }
	uint[] EquipSkillIndexes { get; }
	uint[] EquipSkillLevels { get; }
	uint[] EquipItemIndexes { get; }
	uint[] EquipItemLevels { get; }
}
