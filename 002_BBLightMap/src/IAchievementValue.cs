/// <summary>
/// SlotNum names a note position and only matters when IsSelect is true.
/// </summary>
public interface IAchievementValue : ISingleValue, IStoreValue
{
    uint AchievementID { get; }
    string Name { get; }
    string Desc { get; }
    string Code { get; }
	bool NewAchieve { get; } // 새로 달성한 업적
	int Gold { get; } // 골드
    int Ruby { get; }
    int Exp { get; }
    bool Clear { get; } // 획득 여부
    bool GetReward { get; } // 보상 획득 여부
    float Progress { get; } // 업적 진척도
    bool IsSelect { get; } // 쪽지에 들어간 업적인지.
    int SlotNum { get; } // 어느 쪽지 위치에 들어가 있는지.
}
