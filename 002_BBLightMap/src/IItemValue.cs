using System;

public interface IItemValue : ISingleValue, IStoreValue {
    // 아이템 기본 정보
    ulong ItemID { get; } // 아이템 ID
    uint ItemIndex { get; } // 아이템 인덱스
    eItemType ItemType { get; } // 아이템 타입
    uint Amount { get; } // 보유 수량

    // build정보
    uint TotalExp { get; } // 누적 경험치
    uint Level { get; } // 레벨
    uint Exp { get; } // 경험치
    uint SectionExp { get; } // 소지 경험치
    eItemGrade Grade { get; } // 등급
    uint[] Sockets { get; } // 보석 인덱스

    bool IsEquip { get; }
    bool IsNew { get; }
    uint EnchantFailCount { get; } // 강화실패수

    DateTime UsingTime { get; } // 사용 기간

    // 무기 어트리뷰트 정보
    float MinDamage { get; }
    float MaxDamage { get; }
    float AttackDamage { get; }
    float Penetration { get; }
    float PenetrationChance { get; }
    float CriticalChance { get; }
    float CriticalDamage { get; }
    float TrueDamage { get; }

    // 개인 장비 어트리뷰트 정보
    float Armor { get; }
    float Health { get; }
    float SlashResist { get; }
    float CrashResist { get; }
    float PierceResist { get; }
    float Power { get; }

    uint UseCharacter { get; }
}
