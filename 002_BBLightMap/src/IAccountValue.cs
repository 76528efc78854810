using UnityEngine;

/// <summary>
/// Every member is get-only, so consumers can read the account here but never change it through
/// this interface.
/// </summary>
public interface IAccountValue : ISingleValue, IStoreValue {
    ulong		AccountID				{ get; } // 유저 ID
    string		Nick					{ get; } // 닉네임
    uint		NickChangeTicket		{ get; } // 닉네임 변경권
    uint		Level					{ get; } // 유저 레벨
    uint		Exp						{ get; } // 경험치
    uint		SectionExp				{ get; } // 소지 경험치
    uint		Gold					{ get; } // 골드
    uint		Ruby					{ get; } // 루비
    uint		Honor					{ get; } // 명예
    ulong		SearchCount				{ get; } // 상대 검색 횟수
    uint		MaxBoxCount				{ get; } // 상자 슬롯 개수
    uint		WinPoint				{ get; } // 전투력
    /// <summary>
    /// Signed, unlike the other counters, so it can drop below zero; screens should use
    /// DisplayWinningCount instead.
    /// </summary>
    int			WinningCount			{ get; } // 누적 승수
	int			DisplayWinningCount		{ get; } // 표시용 누적승수 ( 최소 0이상 )
    uint		TotalNormalWinScore		{ get; } // 시합승리 (승점)
    uint		TotalNormalLoseScore	{ get; } // 시합패배 (이작점)
    uint		TotalNormalDrawScore	{ get; } // 시합무승부 (득점)
    uint		TourneyWinScore			{ get; } // 토너먼트승리 (승점)
    uint		TourneyLoseScore		{ get; } // 토너먼트패배 (이작점)
    uint		TourneyClear0Lose		{ get; } // 토너먼트 0승 패배
    uint		TourneyClear1Lose		{ get; } // 토너먼트 1승 패배
    uint		TourneyClear2Lose		{ get; } // 토너먼트 2승 패배
    uint		TourneyClearMore		{ get; } // 토너먼트 3승이상 패배
    /// <summary>
    /// Signed here, while battle history keeps tier points as uint, so convert with care between
    /// them.
    /// </summary>
    int			TierPoint				{ get; } // 티어 포인트
    AccountTier Tier					{ get; } // 티어
    uint		FreeCrownBoxMeter		{ get; } // 무료 월계관 미터기
    
    uint		BeforeRank				{ get; } // 이전 랭킹
    uint		Rank					{ get; } // 랭킹
    uint		Rank_By_Daily			{ get; } // 일간 랭킹
    uint		Rank_Tourney_By_Daily	{ get; } // 일간 토너먼트 랭킹
    uint		Rank_Last_Season		{ get; } // 지난 시즌 성적
    uint		GainExp					{ get; } // 획득 경험치
    uint		GainRuby				{ get; } // 획득 루비
    uint		GainGold				{ get; } // 획득 골드
    uint		GainStone				{ get; } // 획득 강화석 종류
    uint		GainStoneGrade			{ get; } // 획득 강화석 등급

    uint        AccountCustomNation     { get; } // 어카운트 커스텀 국가
}
