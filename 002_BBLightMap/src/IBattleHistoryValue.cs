using System;

public interface IBattleHistoryValue : ISingleValue, IStoreValue
{
	// > 기본 정보
	ulong   Match_ID   { get; } // 매치ID, 배틀결과 > 동일한 아이디가 저장된 경우 기존에 저장된 정보를 최신으로 변경
	DateTime MatchTime { get; } // 전투 시간

	uint    Match_Result   { get; } // 전투결과
	uint    RevengeCount   { get; } // 복수횟수, 1~2

	// > 플레이어
	AccountTier PlayerTier         { get; } // 티어
	/// <summary>
	/// Tier points are uint here but int in IAccountValue.TierPoint, so a negative account value
	/// cannot be copied across as is.
	/// </summary>
	uint        PlayerTierPt       { get; } // 티어 포인트
	uint        PlayerLevel        { get; } // 플레이어 레벨
	uint        PlayerCharacter    { get; } // 캐릭터
	uint        PlayerCharacterLv  { get; } // 캐릭터레벨
	uint        PlayerWeapon       { get; } // 무기
	/// <summary>
	/// Skill index and level arrays are read in pairs: PlayerSkillLv[i] is the level of
	/// PlayerSkillIndex[i], and the enemy pair works the same way.
	/// </summary>
	uint[]	    PlayerSkillIndex   { get; } // 스킬
	uint[]	    PlayerSkillLv      { get; } // 스킬레벨

	// > 적 계정
	ulong		EnemyID            { get; } // 적 어카운트ID
	string		EnemyName          { get; } // 적 어카운트명
	string		EnemyNick          { get; } // 적 어카운트닉
	uint		EnemyRank          { get; } // 적 선호도 랭킹

	// > 적
	AccountTier EnemyTier          { get; } // 티어
	uint        EnemyTierPt        { get; } // 티어 포인트
	uint        EnemyLevel         { get; } // 플레이어 레벨
	/// <summary>
	/// In this block CharacterLv comes before Character, the reverse of the player block, so match
	/// fields by name, not by position.
	/// </summary>
	uint        EnemyCharacterLv   { get; } // 캐릭터레벨
	uint        EnemyCharacter     { get; } // 캐릭터
	uint        EnemyWeapon        { get; } // 무기
	uint[]	    EnemySkillIndex    { get; } // 스킬
	uint[]	    EnemySkillLv       { get; } // 스킬레벨

	// > 캐릭터 티어별 전적 정보
	uint CharNormalWin             { get; } // 시합승리 - 방어
	uint CharNormalLose            { get; } // 시합패배 - 방어 
	uint CharTourneyWin            { get; } // 토너먼트승리 - 공격
	uint CharTourneyLose           { get; } // 토너먼트패배 - 공격
}
