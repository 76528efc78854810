/*
 * Prepares a training match against a fixed trainer opponent by filling the scene, player, start
 * and enemy parameter objects the battle reads. The player side comes from the stored owner
 * account and representative character, and the enemy copies the player's level. A coroutine
 * clears the search flag five seconds later.
 */
using UnityEngine;
using System.Collections;
using BBDataTable;

public class UITRaningPublisher : MonoBehaviour
{
	public GParamScene paramScene;
	public GParamPlayer paramPlayer;
	public GParamMissionStart paramStart;
	public GParamPvpEnemy paramEnemy;
	public ASyncBattleInfoValue EnemyPlayerVal;
	public AccountValue EnemyAccountVal;
	public PVPMapInfoValue mapInfoVal;	// 이 PVPMapInfoValue는 PVP에서 쓰는 맵이름이 아니라, 트레이닝에서 쓰는 맵 이름이다.
	
	public void SetTraningBattle()
	{
		// Training runs under the asynchronous PVP mode with the Training game type.
		UIStaticValue.GameMode = eMode.AsyncPVP;

		paramScene.SceneName_ = DataTablePublisher.Instance.GetGameModeSceneName( "Training" );
		paramStart.mapName_ = DataTablePublisher.Instance.GetGameModeMapName( "Training" );
		paramStart.mode_ = BBGame.GameType.Trainning;

		EnemyPlayerVal.IsSearch_ = true;
		mapInfoVal.MapName_ = paramStart.mapName;
		
		//내정보
		IAccountValue acc = StoreManager.instance.GetSingle("_General.Owner.Account") as IAccountValue;
		paramPlayer.userId_ = acc.AccountID;
		
		ICharacterValue chr = StoreManager.instance.GetSingle("_General.Owner.RepChar") as ICharacterValue;
		paramPlayer.charId_ = (int)chr.CharIndex;
		paramPlayer.weaponId_ = (int)chr.WeaponIndex;
		paramPlayer.playerLevel_ = (int)chr.Level;
		paramPlayer.skinId_ = (int)chr.SkinIndex;
		
		paramPlayer.SkillCardIdList_ = string.Empty;
		paramPlayer.SkillCardLvList_ = string.Empty;

		IListValue lstSkill = StoreManager.instance.GetList( "_General.Owner.Skill" );
		// Non-zero skill slots are joined with "/", each level taken from the matching owned
		// skill: slots 3, 0, 7 at levels 2 and 5 give "3/7" and "2/5".
		for( int i = 0; i < chr.SkillIndexes.Length; i++ )
		{
			if( chr.SkillIndexes[ i ] != 0 )
			{
				ISkillValue skill = null;
				for( int j = 0; j < lstSkill.Count; j++ )
				{
					skill = lstSkill.Get(j) as ISkillValue;
					if( skill.SkillIndex == chr.SkillIndexes[ i ] )
						break;
				}

				if( string.IsNullOrEmpty( paramPlayer.SkillCardIdList_ ) )
				{
					paramPlayer.SkillCardIdList_ = chr.SkillIndexes[ i ].ToString();
					paramPlayer.SkillCardLvList_ = skill.Level.ToString();
				}
				else
				{
					paramPlayer.SkillCardIdList_ += "/" + chr.SkillIndexes[ i ].ToString();
					paramPlayer.SkillCardLvList_ += "/" + skill.Level.ToString();
				}

			}
		}

		//상대 설정.
		EnemyAccountVal.Nick_ = "Trainer";
		EnemyAccountVal.Tier_ = AccountTier.None;
		EnemyAccountVal.TierPoint_ = 0;
		EnemyAccountVal.WinningCount_ = 0;
		EnemyAccountVal.DisplayWinningCount_ = 0;
		EnemyPlayerVal.CharacterIndex_ = 1;
		EnemyPlayerVal.CharacterLevel_ = chr.Level;
		// The enemy's skin and weapon are taken from the first and second of these equip indexes.
		EnemyPlayerVal.EquipItemIndexes_ = new uint[]{6001, 50101};
		EnemyPlayerVal.MaxSkillSlot_ = CONSTS.CharacterSkillSlotCount;

		paramEnemy.charId_ = 1;
		paramEnemy.skinId_ = (int)EnemyPlayerVal.EquipItemIndexes[0];
		paramEnemy.playerLevel_ = (int)chr.Level;
		paramEnemy.weaponId_ = (int)EnemyPlayerVal.EquipItemIndexes[1];
		paramEnemy.SkillCardIdList_ = string.Empty;
		paramEnemy.SkillCardLvList_ = string.Empty;		
		
		EnemyPlayerVal.OnRefresh();
		mapInfoVal.OnRefresh();


		// The search flag set above is cleared by this coroutine after five seconds.
		StartCoroutine( ResetTraining() );
	}
	// 매칭화면 넘어간 후 처리됨으로 String테이블에서 뽑아 쓰지 않음.
	
	
	IEnumerator ResetTraining()
	{
		yield return new WaitForSeconds( 5f );

		//트레이닝은 한 세션만 사용되므로.
		EnemyPlayerVal.IsSearch_ = false;
	}
	
}
