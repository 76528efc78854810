/*
 * UI page and popup ids, a resume callback and version check states; eUIPage values are explicit
 * and contiguous from None 0 to Ads 30.
 */
using UnityEngine;

public enum eUIPage
{
    None = 0,

    Main = 1,
    Mission = 2,
    BattleReady = 3,
    Training = 4,
    Character = 5,
    Weapon = 6,
    Inventory = 7,
    Gift = 8,
    GiftOpen = 9,
    Shop = 10,
    Refine = 11,
    CharacterCreate = 12,
    GiftList = 13,
    WeaponBuy = 14,
    InGame = 15,
    GameResult = 16,
    Skill = 17,
    ArenaInfo = 18,
    ModeSelect = 19,
    TotalRank = 20,
    WeeklyRank = 21,
    RankerInfo = 22,
    Achievement = 23,
    Friend = 24,
    Mail = 25,
    Option = 26,
    Box = 27,
    Daily = 28,
    Nation = 29,
    Ads = 30,

}
public enum eUIPopup
{
    None = 0,
    SkillInfo =1
};
/// <summary>
/// The delegate and eVersionCheck share this line; eVersionCheck counts from eNone 0 to
/// eRequireUpdate 3.
/// </summary>
public delegate void onResumeResponse(bool b);public enum eVersionCheck 
{
	eNone = 0,
	eCheckComplete,
	eCheckError,
	eRequireUpdate,
}
