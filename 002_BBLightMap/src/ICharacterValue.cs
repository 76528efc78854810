using System.Collections.Generic;

public interface ICharacterValue : ISingleValue, IStoreValue {
    ulong CharID { get; } // 캐릭터 ID
    uint CharIndex { get; } // 캐릭터

    uint Level { get; } // 캐릭터 레벨
    uint Exp { get; } // 경험치
    uint SectionExp { get; } // 소지 경험치
    uint TotalExp { get; } // 누적 경험치

    uint AttackPoint { get; } // 공격력
    uint ArmorPoint { get; } // 방어력
    uint HealthPoint { get; } // 체력
    uint SkillPoint { get; } // 스킬 포인트

    /// <summary>
    /// SkinID and WeaponID are ulong item IDs, while SkinIndex and WeaponIndex are uint indexes.
    /// The two List properties keep the same split, so match IDs to IDs and indexes to indexes.
    /// </summary>
    ulong SkinID { get; }
    ulong WeaponID { get; } // 장착한 아티펙트 아이디
    List<ulong> SkinIDList { get; }  // 스킨 
    uint SkinIndex { get; }
    List<uint> SkinIndexList { get; }
    uint WeaponIndex { get; }

    List<string> NormalComboList { get; }
    List<string> RareComboList { get; }
    List<ComboLeafValue> ComboTree { get; }

    ulong[] SkillIDs { get; }
    uint[] SkillIndexes { get; }
    uint MaxSkillSlot { get; }
    uint MinSkillSlot { get; }
    uint NormalWin { get; }   // 시합승리
    uint NormalLose { get; }    // 시합패배
    uint TourneyWin { get; }
    uint TourneyLose { get; }
}
