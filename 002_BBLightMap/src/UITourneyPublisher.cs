/*
 * Turns tournament server responses and data-table lookups into the shared value objects the
 * tournament screens read, and into the scene, player and enemy parameters used to start a
 * tournament battle. Each Set overload handles one response type and, in most cases, ends with
 * OnRefresh(true) on the values it changed. The check, start and match-result responses update
 * tourneyInfoVal. The final-result and history handlers read that state: history adds the
 * in-progress tournament first, and the reward size depends on the current win count.
 * InitTourneyHistory empties the history list so the next history response starts from nothing.
 */
using UnityEngine;

using System;
using System.Collections.Generic;

public class UITourneyPublisher : MonoBehaviour{
	
	public GParamScene paramScene;
	public GParamPlayer paramPlayer;
	public GParamMissionStart paramStart;
	public GParamPvpEnemy paramEnemy;
	
	public TourneyInfoValue tourneyInfoVal;
	public ASyncBattleInfoValue EnemyPlayerVal;
	public AccountValue EnemyAccountVal;
	public TourneyRewardValue tourneyRewardVal;
	public PVPMapInfoValue mapInfoVal;
	
	public ListValue tourneyTypeInfoListVal;
	public ListValue tourneyHistoryListVal;		//가장 최근에 치른 3개 또는 4개
	
	
	/// <summary>
	/// Adds one TourneyTypeInfoValue per tournament type index from the data table, in table order.
	/// It does not clear tourneyTypeInfoListVal first, so calling it twice leaves duplicate
	/// entries.
	/// </summary>
	public void SetToruneyTypeInfo()
	{
		List<int> tourneyTypes = BBDataTable.DataTablePublisher.Instance.GetAllTourneyTypeIndexList();
		for(int i=0; i<tourneyTypes.Count; ++i)
		{
			// Requesting the item at the current Count gives the slot just past the last filled
			// entry, so each pass fills the next position.
			TourneyTypeInfoValue typeInfo = tourneyTypeInfoListVal.Get<TourneyTypeInfoValue>(tourneyTypeInfoListVal.Count); 
			
			uint tourneyType = (uint)tourneyTypes[i];
			typeInfo.TypeNum_ = (eTourneyType)tourneyType;
			typeInfo.CostGold_ = BBDataTable.DataTablePublisher.Instance.GetTourneyTypeInfoCostGold(tourneyType);
			typeInfo.CostRuby_ = BBDataTable.DataTablePublisher.Instance.GetTourneyTypeInfoCostRuby(tourneyType);
			typeInfo.MaxWin_ = BBDataTable.DataTablePublisher.Instance.GetTourneyTypeInfoMaxWin(tourneyType);
			typeInfo.MaxLose_ = BBDataTable.DataTablePublisher.Instance.GetTourneyTypeInfoMaxLose(tourneyType);
			typeInfo.BoxPrefixCode_ = BBDataTable.DataTablePublisher.Instance.GetTourneyTypeInfoItemBoxPrefix(tourneyType);
		}
	}
	
	public void InitTourneyInfo()
	{
		tourneyTypeInfoListVal.OnRefresh(true);
		tourneyInfoVal.OnRefresh(true);
	}
	
	/// <summary>
	/// Copies the whole tournament state from the server and refreshes it. Later handlers read
	/// Curr_Win, Curr_Lose, LastBattleTime and Tournament_Type from this state.
	/// </summary>
	public void Set(cl_ms.Recv_MC_CheckTourneyRes packet) {
		tourneyInfoVal.Curr_Win_ = packet.curr_win;
		tourneyInfoVal.Curr_Lose_ = packet.curr_lose;
		tourneyInfoVal.Total_Fight_ = packet.total_fight_count;
		tourneyInfoVal.LastBattleTime_ = packet.last_played_time;
		tourneyInfoVal.Create_Time_ = packet.created_time;
		tourneyInfoVal.Tournament_Type_ = (eTourneyType)packet.tournament_type;
		tourneyInfoVal.OnRefresh(true);
	}
	
	public void Set(cl_ms.Recv_MC_StartTourneyRes packet) {
		tourneyInfoVal.Tournament_Type_ = (eTourneyType)packet.tourney_type;
		tourneyInfoVal.OnRefresh(true);
	}
	
	/// <summary>
	/// Sets the game mode and scene, and builds both combatants' battle parameters from the local
	/// owner's stored data and from the match list.
	/// </summary>
	public void Set(cl_ms.Recv_MC_StartTourneyMatchRes packet) {
		UIStaticValue.GameMode = eMode.Tourney;
		
		paramScene.SceneName_ = BBDataTable.DataTablePublisher.Instance.GetGameModeSceneName("AsyncPVP");
		paramStart.mapName_ = BBDataTable.DataTablePublisher.Instance.GetGameModeMapName("AsyncPVP");
		
		paramStart.mode_ = BBGame.GameType.AI_PVP;
		
		// This mirrors the generic AsyncPVP map name for now; the map chosen by tournament type
		// further down replaces it.
		mapInfoVal.MapName_ = paramStart.mapName;;
		EnemyPlayerVal.IsSearch_ = true;
		
		IAccountValue mine = StoreManager.instance.GetSingle("_General.Owner.Account") as IAccountValue;
		int index = 0;
		// Leaves index at the first entry whose account ID differs from the local player's. For
		// example, if entry 0 is the player and entry 1 is someone else, index ends at 1, and that
		// entry supplies every enemy field below.
		for(; index<packet.list.Length; ++index)
		{
			//상대 정보가 배틀 그룹에 내정보클 수도 있으니까. 
			if(mine.AccountID != packet.list[index].srch_acct_id)
			{
				break;
			}
		}
		
		//나 Param추가
		paramPlayer.userId_ = mine.AccountID;
		
		ICharacterValue mine_char = StoreManager.instance.GetSingle("_General.Owner.RepChar") as ICharacterValue;
		
		paramPlayer.charId_ = (int)mine_char.CharIndex;
		paramPlayer.weaponId_ = (int)mine_char.WeaponIndex;
		paramPlayer.playerLevel_ = (int)mine.Level;
		paramPlayer.skinId_ = (int)mine_char.SkinIndex;
		
		paramPlayer.SkillCardIdList_ = string.Empty;
		paramPlayer.SkillCardLvList_ = string.Empty;
		IListValue skillList = StoreManager.instance.GetList("_General.Owner.Skill");
		// Builds matching "/"-separated id and level strings, skipping empty slots (0). For
		// example, skill indexes {3, 0, 7} at levels 2 and 5 give "3/7" and "2/5". Each level
		// comes from a linear search of the owner's skill list by index.
		for(int i=0; i<mine_char.SkillIndexes.Length; ++i) {
			if(mine_char.SkillIndexes[i] != 0) {
				ISkillValue skill = null;
				for(int j=0; j<skillList.Count; ++j) {
					skill = skillList.Get(j) as ISkillValue;
					if(skill.SkillIndex == mine_char.SkillIndexes[i])
						break;
				}
				
				if(string.IsNullOrEmpty(paramPlayer.SkillCardIdList_)) {
					paramPlayer.SkillCardIdList_ = mine_char.SkillIndexes[i].ToString();
					paramPlayer.SkillCardLvList_ = skill.Level.ToString();
				}
				else {
					paramPlayer.SkillCardIdList_ += "/" + mine_char.SkillIndexes[i].ToString();
					paramPlayer.SkillCardLvList_ += "/" + skill.Level.ToString();
				}
			}
		}
		
		EnemyAccountVal.AccountID_ = packet.list[index].srch_acct_id;
		EnemyAccountVal.Nick_ = packet.list[index].srch_nickname;
		EnemyAccountVal.Level_ = packet.list[index].srch_acct_level;
		EnemyAccountVal.Tier_ = (AccountTier)packet.list[index].arena_tier;
		EnemyAccountVal.TierPoint_ = (int)packet.list[index].curr_ladder_pt;
		EnemyAccountVal.WinningCount_ = 0;
		EnemyAccountVal.DisplayWinningCount_ = 0;
		// Only the first element of srch_account_custom is used as the nation value.
		EnemyAccountVal.AccountCustomNation_ = packet.list[index].srch_account_custom[0];
		
		EnemyPlayerVal.NormalWin_ = packet.list[index].srch_char_match_win;
		EnemyPlayerVal.NormalLose_ = packet.list[index].srch_char_match_lose;
		EnemyPlayerVal.TourneyWin_ = packet.list[index].srch_char_tourney_win;
		EnemyPlayerVal.TourneyLose_ = packet.list[index].srch_char_tourney_lose;
		EnemyPlayerVal.CharacterIndex_ = packet.list[index].srch_char_index;
		EnemyPlayerVal.CharacterLevel_ = packet.list[index].srch_char_level;
		EnemyPlayerVal.EquipItemIndexes_ = packet.list[index].srch_item_index;
		EnemyPlayerVal.EquipItemLevels_ = packet.list[index].srch_item_level;
		EnemyPlayerVal.EquipSkillIndexes_ = packet.list[index].srch_item_skill_index;
		EnemyPlayerVal.EquipSkillLevels_ = packet.list[index].srch_item_skill_level;
		EnemyPlayerVal.MaxSkillSlot_ = BBDataTable.DataTablePublisher.Instance.GetCharacterTypeMaxSkillSlot(EnemyPlayerVal.CharacterIndex);
		
		paramEnemy.charId_ = (int)EnemyPlayerVal.CharacterIndex;
		// The enemy's equipped item indexes are read positionally: slot 0 gives the skin and slot
		// 1 gives the weapon.
		paramEnemy.skinId_ = (int)EnemyPlayerVal.EquipItemIndexes[0];
		paramEnemy.playerLevel_ = (int)EnemyAccountVal.Level;
		paramEnemy.weaponId_ = (int)EnemyPlayerVal.EquipItemIndexes[1];
		paramEnemy.SkillCardIdList_ = string.Empty;
		paramEnemy.SkillCardLvList_ = string.Empty;
		// Uses the same "/" joining rule as the local player's skills, pairing each nonzero skill
		// index with the level at the same position.
		for(int i=0; i<EnemyPlayerVal.EquipSkillIndexes.Length; ++i) {
			if(EnemyPlayerVal.EquipSkillIndexes[i] != 0) {
				if(string.IsNullOrEmpty(paramEnemy.SkillCardIdList)) {
					paramEnemy.SkillCardIdList_ = EnemyPlayerVal.EquipSkillIndexes[i].ToString();
					paramEnemy.SkillCardLvList_ = EnemyPlayerVal.EquipSkillLevels[i].ToString();
				}
				else {
					paramEnemy.SkillCardIdList_ += "/" + EnemyPlayerVal.EquipSkillIndexes[i].ToString();
					paramEnemy.SkillCardLvList_ += "/" + EnemyPlayerVal.EquipSkillLevels[i].ToString();
				}
			}
		}
		
		EnemyPlayerVal.OnRefresh(true);
		
		// Maps the current tournament type to an arena key: Rare, Hero and Legend have their own
		// keys, and any other type falls back to "Arena01".
		string tourney = "Arena01";
		if(tourneyInfoVal.Tournament_Type == eTourneyType.Rare)
			tourney = "Tourney_Rare";
		else if(tourneyInfoVal.Tournament_Type == eTourneyType.Hero)
			tourney = "Tourney_Hero";
		else if(tourneyInfoVal.Tournament_Type == eTourneyType.Legend)
			tourney = "Tourney_Legend";
		
		paramStart.mapName_ = BBDataTable.DataTablePublisher.Instance.GetArenaMapName(tourney);
	
		mapInfoVal.MapName_ = paramStart.mapName;
		mapInfoVal.OnRefresh(true);
	}
	
	/// <summary>
	/// Updates only the running score and does not refresh. The win count stored here decides the
	/// box size when the tournament resolves.
	/// </summary>
	public void Set(cl_ms.Recv_MC_ResolveTourneyMatchRes packet) {
		tourneyInfoVal.Curr_Win_ = packet.curr_win;
		tourneyInfoVal.Curr_Lose_ = packet.curr_lose;
	}
	
	/// <summary>
	/// Clears the tournament type, which stops the history handler from adding an in-progress
	/// entry.
	/// </summary>
	public void Set(cl_ms.Recv_MC_ResolveTourneyRes packet) {
		tourneyInfoVal.Tournament_Type_ = eTourneyType.None;
		tourneyRewardVal.Exp_ = packet.accquired_exp;
		
		// A box_slot of -1 means no box was awarded.
		if(packet.box_slot == -1)
			tourneyRewardVal.BoxType_ = eGiftBox.None;
		else
		{
			ITourneyInfoValue tourneyInfo = StoreManager.instance.GetSingle("Pages.Tourney.TourneyInfo") as ITourneyInfoValue;
			// The box size depends on the last win count stored. For example, 5 wins give the
			// small box and 6 or more give the big one.
			if(tourneyInfoVal.Curr_Win < 6) 
				tourneyRewardVal.BoxType_ = eGiftBox.Tourney_Small;	// 소
			else 
				tourneyRewardVal.BoxType_ = eGiftBox.Tourney_Big;	//대
		}
		
		tourneyRewardVal.OnRefresh(true);
	}
	
	public void Set(cl_ms.Recv_MC_ListHistoryTourneyRes packet) 
	{
		//최신 한판 
		//현재 진행중인 정보를 꼭 넣어줘야 한다. 
		if(tourneyInfoVal.Tournament_Type != eTourneyType.None)
		{
			// Puts the unfinished tournament first so it shows ahead of the completed ones.
			TourneyHistoryValue historyVal = tourneyHistoryListVal.Get<TourneyHistoryValue>(tourneyHistoryListVal.Count); 
			historyVal.Tournament_type_ = tourneyInfoVal.Tournament_Type;
			historyVal.Win_ = tourneyInfoVal.Curr_Win;
			historyVal.Lose_ = tourneyInfoVal.Curr_Lose;
			historyVal.LastTime_ = tourneyInfoVal.LastBattleTime;
		}
		
		for(int i=0; i<packet.list.Length; ++i)
		{
			// Adding stops once the list holds more than four entries. Starting from an empty
			// list, this gives at most five entries, the in-progress one included.
			if(tourneyHistoryListVal.Count > 4)
				break;
			TourneyHistoryValue historyVal = tourneyHistoryListVal.Get<TourneyHistoryValue>(tourneyHistoryListVal.Count); 
			historyVal.Tournament_ID_ = packet.list[i].tournament_id;
			historyVal.Tournament_type_ = (eTourneyType)packet.list[i].tournament_type;
			historyVal.Win_ =packet.list[i].win;
			historyVal.Lose_ =packet.list[i].lose;
			historyVal.LastTime_ =packet.list[i].issued_time;
		}
		
		tourneyHistoryListVal.OnRefresh(true);
	}
	
	/// <summary>
	/// Must run before a new history response is applied. Otherwise the entries are appended after
	/// the old ones, and the cap is reached sooner.
	/// </summary>
	public void InitTourneyHistory()
	{
		tourneyHistoryListVal.Clear();
	}
}
