public interface IAssassinOpponent : ISingleValue, IStoreValue {
    uint AssassinSeq { get; }
    bool IsWin { get; }  // 암살 성공 여부
    ulong AccountID { get; }            // 계정아이디
    string AccountName { get; }         // 계정 닉
    uint AccountLevel { get; }          // 계정 레벨
    uint CharacterIndex { get; }        // 캐릭터 인덱스
    uint CharacterLevel { get; }        // 캐릭터 레벨
    /// <summary>
    /// A fixed three-slot array, so read it by position rather than by length.
    /// </summary>
    uint[] AbilityPoints { get; }       // 능력치 3가지, index = { attackPoint, armorPoint, healthPoint }
    /// <summary>
    /// Holds up to three entries in the order armor, ring, amulet. ItemLevels has the same length
    /// and order, so ItemLevels[1] is the level of ItemIndexes[1].
    /// </summary>
    uint[] ItemIndexes { get; }         // 개인장비 인덱스, Length가 0일 경우 장비 없음, 최대 3개. index = { armor, ring, amulet }
    uint[] ItemLevels { get; }          // 개인장비 레벨, Length에 따라 위와 동일.
    /// <summary>
    /// Rune and skill arrays may be empty, so guard loops and lookups against a zero length.
    /// </summary>
    uint[] RuneIndexes { get; }         // 보석 인덱스, Length가 0일 경우 보석 없음.
    uint[] SkillIndexes { get; }        // 스킬 인덱스, Length가 0일 경우 스킬 없음.

    float MinDamage { get; }
    float MaxDamage { get; }
    float AttackDamage { get; }
    float Armor { get; }
    float Health { get; }
    float Penetration { get; }
    float PenetrationChance { get; }
    float CriticalChance { get; }
    float CriticalDamage { get; }
    float TrueDamage { get; }
    float SlashResist { get; }
    float PierceResist { get; }
    float CrashResist { get; }
    float Power { get; }

    string AttackType { get; }
}
