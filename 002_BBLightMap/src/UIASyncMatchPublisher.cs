/*
 * Turns the server's async match replies into game state. The match-start reply fills the
 * own-player and enemy battle parameters, picks an arena from the own tier, and sets the scene,
 * map and mode. The own account, representative character and skills come from StoreManager; the
 * enemy comes from the packet. The history reply appends past matches to asyncHistoryListVal up to
 * 30 entries, and InitAsyncHistory empties that list again.
 */
using cl_GameLib;
using cl_ms;
using UnityEngine;

public class UIASyncMatchPublisher : MonoBehaviour
{
    public GParamScene paramScene;
    public GParamPlayer paramPlayer;
    public GParamMissionStart paramStart;
    public GParamPvpEnemy paramEnemy;
    public ASyncBattleInfoValue EnemyPlayerVal;
    public AccountValue EnemyAccountVal;
    // 지도 정보
    public PVPMapInfoValue mapInfoVal;

    public ListValue asyncHistoryListVal;

    public void Set(Recv_MC_StartAsyncMatchRes packet)
    {
        // Sets the static game mode to AsyncPVP for the match this reply starts.
        UIStaticValue.GameMode = eMode.AsyncPVP;        

        EnemyPlayerVal.IsSearch_ = true;
        IAccountValue account = StoreManager.instance.GetSingle("_General.Owner.Account") as IAccountValue;

        // Picks the first list entry whose account ID differs from the own one; for [own, enemy],
        // NotMeIndex becomes 1. If every entry is the own account, the index ends at
        // packet.list.Length.
        int NotMeIndex = 0;
        for (NotMeIndex = 0; NotMeIndex < packet.list.Length; NotMeIndex++)
        {
            if (packet.list[NotMeIndex].srch_acct_id != account.AccountID)
            {
                break;
            }
        }

        // The saved FirstMatch value is set to 0 whenever this reply arrives.
        PlayerPrefs.SetInt("FirstMatch", 0);

        paramPlayer.userId_ = account.AccountID;
        ICharacterValue character = StoreManager.instance.GetSingle("_General.Owner.RepChar") as ICharacterValue;
        paramPlayer.charId_ = (int)character.CharIndex;
        paramPlayer.weaponId_ = (int)character.WeaponIndex;
        paramPlayer.skinId_ = (int)character.SkinIndex;
        paramPlayer.playerLevel_ = (int)account.Level;
        // Both skill strings are rebuilt from empty on each reply.
        paramPlayer.SkillCardIdList_ = string.Empty;
        paramPlayer.SkillCardLvList_ = string.Empty;

        IListValue skillList = StoreManager.instance.GetList("_General.Owner.Skill");
        // Each nonzero skill slot adds its index and level to '/'-joined strings. Slots [101, 0,
        // 205] at levels 3 and 1 give "101/205" and "3/1"; empty slots are skipped.
        for (int j = 0; j < character.SkillIndexes.Length; j++)
        {
            if (character.SkillIndexes[j] != 0)
            {
                // The level comes from the owned skill with the same index. If none matches,
                // skillVal is left at the last entry scanned.
                ISkillValue skillVal = null;
                for (int i = 0; i < skillList.Count; i++)
                {
                    skillVal = skillList.Get(i) as ISkillValue;
                    if (skillVal.SkillIndex == character.SkillIndexes[j])
                    {
                        break;
                    }
                }

                if (string.IsNullOrEmpty(paramPlayer.SkillCardIdList_))
                {
                    paramPlayer.SkillCardIdList_ = character.SkillIndexes[j].ToString();
                    paramPlayer.SkillCardLvList_ = skillVal.Level.ToString();
                }
                else
                {
                    paramPlayer.SkillCardIdList_ += "/" + character.SkillIndexes[j];
                    paramPlayer.SkillCardLvList_ += "/" + skillVal.Level;
                }
            }
        }

        #region 적 정보

        EnemyAccountVal.AccountID_ = packet.list[NotMeIndex].srch_acct_id;
        EnemyAccountVal.Nick_ = packet.list[NotMeIndex].srch_nickname;
        EnemyAccountVal.Level_ = packet.list[NotMeIndex].srch_acct_level;
        EnemyAccountVal.Tier_ = (AccountTier)packet.list[NotMeIndex].arena_tier;
        EnemyAccountVal.TierPoint_ = (int)packet.list[NotMeIndex].curr_ladder_pt;
        // Both winning counts are set to 0 instead of being read from the packet.
        EnemyAccountVal.WinningCount_ = 0;
        EnemyAccountVal.DisplayWinningCount_ = 0;
        // Only the first value of srch_account_custom is kept.
        EnemyAccountVal.AccountCustomNation_ = packet.list[NotMeIndex].srch_account_custom[0];

        // The arena key depends on the own account's tier, not the enemy's. Bronze_1 gives
        // Arena02, rising one step per tier up to Gold_3 giving Arena10; None or any tier not
        // listed keeps Arena01. The key is resolved through the data table further down.
        string mapName = "Arena01";
        switch (account.Tier)
        {
            case AccountTier.None:
                break;
            case AccountTier.Bronze_1:
                mapName = "Arena02";
                break;
            case AccountTier.Bronze_2:
                mapName = "Arena03";
                break;
            case AccountTier.Bronze_3:
                mapName = "Arena04";
                break;
            case AccountTier.Silver_1:
                mapName = "Arena05";
                break;
            case AccountTier.Silver_2:
                mapName = "Arena06";
                break;
            case AccountTier.Silver_3:
                mapName = "Arena07";
                break;
            case AccountTier.Gold_1:
                mapName = "Arena08";
                break;
            case AccountTier.Gold_2:
                mapName = "Arena09";
                break;
            case AccountTier.Gold_3:
                mapName = "Arena10";
                break;
        }

        EnemyPlayerVal.NormalWin_ = packet.list[NotMeIndex].srch_char_match_win;
        EnemyPlayerVal.NormalLose_ = packet.list[NotMeIndex].srch_char_match_lose;
        EnemyPlayerVal.TourneyWin_ = packet.list[NotMeIndex].srch_char_tourney_win;
        EnemyPlayerVal.TourneyLose_ = packet.list[NotMeIndex].srch_char_tourney_lose;

        EnemyPlayerVal.CharacterIndex_ = packet.list[NotMeIndex].srch_char_index;
        EnemyPlayerVal.CharacterLevel_ = packet.list[NotMeIndex].srch_char_level;
        EnemyPlayerVal.EquipItemIndexes_ = packet.list[NotMeIndex].srch_item_index;
        EnemyPlayerVal.EquipItemLevels_ = packet.list[NotMeIndex].srch_item_level;
        EnemyPlayerVal.EquipSkillIndexes_ = packet.list[NotMeIndex].srch_item_skill_index;
        EnemyPlayerVal.EquipSkillLevels_ = packet.list[NotMeIndex].srch_item_skill_level;
        // The skill slot count is a fixed constant, not a packet value.
        EnemyPlayerVal.MaxSkillSlot_ = CONSTS.CharacterSkillSlotCount;

        paramEnemy.charId_ = (int)EnemyPlayerVal.CharacterIndex;
        // The enemy's skin is taken from the first equipped item index and the weapon from the
        // second.
        paramEnemy.skinId_ = (int)EnemyPlayerVal.EquipItemIndexes[0];
        paramEnemy.weaponId_ = (int)EnemyPlayerVal.EquipItemIndexes[1];
        paramEnemy.playerLevel_ = (int)EnemyAccountVal.Level;
        paramEnemy.SkillCardIdList_ = string.Empty;
        paramEnemy.SkillCardLvList_ = string.Empty;
        // Built as for the own player, with each level taken from EquipSkillLevels at the same
        // position.
        for (int i = 0; i < EnemyPlayerVal.EquipSkillIndexes.Length; i++)
        {
            if (EnemyPlayerVal.EquipSkillIndexes[i] != 0)
            {
                if (string.IsNullOrEmpty(paramEnemy.SkillCardIdList))
                {
                    paramEnemy.SkillCardIdList_ = EnemyPlayerVal.EquipSkillIndexes[i].ToString();
                    paramEnemy.SkillCardLvList_ = EnemyPlayerVal.EquipSkillLevels[i].ToString();
                }
                else
                {
                    paramEnemy.SkillCardIdList_ += "/" + EnemyPlayerVal.EquipSkillIndexes[i];
                    paramEnemy.SkillCardLvList_ += "/" + EnemyPlayerVal.EquipSkillLevels[i];
                }
            }
        }

        #endregion

        // The scene name and the map name both come from the data table; the map is looked up by
        // the tier-based key chosen above.
        paramScene.SceneName_ = BBDataTable.DataTablePublisher.Instance.GetGameModeSceneName("AsyncPVP");
        paramStart.mapName_ = BBDataTable.DataTablePublisher.Instance.GetArenaMapName(mapName);
        paramStart.mode_ = BBGame.GameType.AI_PVP;

        // The map info shows the resolved table name, not the Arena key.
        mapInfoVal.MapName_ = paramStart.mapName;
        mapInfoVal.OnRefresh(true);

        EnemyPlayerVal.OnRefresh(true);
    }

    public void Set(Recv_MC_ListHistoryAsyncMatchRes packet)
    {
        // At most 30 entries are kept across calls. Entries are appended until the list holds 30,
        // and the rest of the page is dropped.
        for (int i = 0; i < packet.list.Length; i++)
        {
            if (asyncHistoryListVal.Count < 30)
            {
                Recv_MC_ListHistoryAsyncMatchRes.Struct_list val = packet.list[i];
                // Get at position Count gives the slot for the new entry.
                BattleHistoryValue asyncHistoryVal = asyncHistoryListVal.Get<BattleHistoryValue>(asyncHistoryListVal.Count);

                asyncHistoryVal.Match_ID_ = val.match_id;
                asyncHistoryVal.MatchTime_ = val.issued_time;
                asyncHistoryVal.RevengeCount_ = val.count_revenge;
                asyncHistoryVal.Match_Result_ = val.arena_result;                
                asyncHistoryVal.PlayerTier_ = (AccountTier)val.arena_tier;
                asyncHistoryVal.PlayerTierPt_ = val.self_ladder_pt;
                asyncHistoryVal.PlayerLevel_ = val.self_acct_level;
                asyncHistoryVal.PlayerCharacter_ = val.self_char_index;
                // Index 1 of the item arrays is read as the weapon, as in the match-start reply.
                asyncHistoryVal.PlayerWeapon_ = val.self_item_index[1];
                // Copies as many skill slots as the history entry holds, reading the packet arrays
                // at the same positions.
                for (int j = 0; j < asyncHistoryVal.PlayerSkillIndex_.Length; j++)
                {
                    asyncHistoryVal.PlayerSkillIndex_[j] = val.self_item_skill_index[j];
                    asyncHistoryVal.PlayerSkillLv_[j] = val.self_item_skill_level[j];
                }

                asyncHistoryVal.EnemyID_ = val.srch_acct_id;
                asyncHistoryVal.EnemyNick_ = val.srch_nickname;
                asyncHistoryVal.EnemyRank_ = val.srch_rank;
                asyncHistoryVal.EnemyTier_ = (AccountTier)val.arena_tier;
                asyncHistoryVal.EnemyTierPt_ = val.srch_ladder_pt;
                asyncHistoryVal.EnemyLevel_ = val.srch_acct_level;
                asyncHistoryVal.EnemyCharacter_ = val.srch_char_index;
                asyncHistoryVal.EnemyCharacterLv_ = val.srch_char_level;
                asyncHistoryVal.EnemyWeapon_ = val.srch_item_index[1];
                for (int j = 0; j < asyncHistoryVal.EnemySkillIndex_.Length; j++)
                {
                    asyncHistoryVal.EnemySkillIndex_[j] = val.srch_item_skill_index[j];
                    asyncHistoryVal.EnemySkillLv_[j] = val.srch_item_skill_level[j];
                }

                asyncHistoryVal.CharNormalWin_ = val.srch_char_match_win;
                asyncHistoryVal.CharNormalLose_ = val.srch_char_match_lose;
                asyncHistoryVal.CharTourneyWin_ = val.srch_char_tourney_win;
                asyncHistoryVal.CharTourneyLose_ = val.srch_char_tourney_lose;
                
            }
            else
                break;
        }
        // Refreshes when the page held fewer than 30 entries or the list is full. A first page of
        // 30 fills the list to 30 and refreshes; a first page of 12 refreshes with 12 entries.
        if (30 > packet.list.Length || asyncHistoryListVal.Count > 29)
        {
            asyncHistoryListVal.OnRefresh(true);
        }
    }

    /// <summary>
    /// Empties the history without a refresh, so the 30-entry cap counts from zero again.
    /// </summary>
    public void InitAsyncHistory()
    {
        asyncHistoryListVal.Clear();
    }

    public void Set(cl_ms.Recv_MC_SetAccountCustomRes packet)
    {
        
    }
}
