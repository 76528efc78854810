/// <summary>
/// Shared enumerations for combat, input commands, effects, accounts, shop and match modes, plus a
/// few small interfaces and a damage struct. Many members carry explicit values with deliberate
/// gaps, so when adding members, each enum's numbers matter as well as its names.
/// </summary>
public enum AIPattern
{
    eNone = 0
  , Aggressive
  , Avoidance
  , Defensive
}

/// <summary>
/// None is 0, Bronze_1 through Elite_1 take 1 to 10, and the three Stage tiers take 11 to 13.
/// </summary>
public enum AccountTier
{
    None
    ,Bronze_1
    ,Bronze_2
    ,Bronze_3
    ,Silver_1
    ,Silver_2
    ,Silver_3
    ,Gold_1
    ,Gold_2
    ,Gold_3
    ,Elite_1
    ,Stage_1_Tier
    ,Stage_2_Tier
    ,Stage_3_Tier
};

public enum AttackGadgetType
{
    None
  , Weapon
  , Kick
  , Fist
  , Projectile
}

public enum AttackType
{
    FA,
    MA,
    SA,

    Multiple,   // 진화형
}

public enum BBAIState
{
    None
  , Idle
  , Move
  , Guard
  , Avoid
  , Attack
  , Skill
  , FinalSkill
  , BlackOut
}

/// <summary>
/// Members take 0 to 6 in declaration order.
/// </summary>
public enum BBControlType
{
    None,
    PlayerControl,
    PlayerOut,
    AIControl,
    AIOut,
    PlayerControlEnter,
    AIControlEnter,

}

/// <summary>
/// Values are explicit and non-consecutive, with MaxFrame 60 above every other member, so inserting
/// a member changes no existing value.
/// </summary>
public enum BashFrameType
{
    None = 0,

    BashNoPush = 6,
    BashPush1 = 9,
    BashPush2 = 15,
    BashPush3 = 39,

    MaxFrame = 60
};

public enum BeHitStandingType
{
    /// <summary>
    /// Starts at 1, so default(BeHitStandingType), which is 0, matches no named member.
    /// </summary>
    StepBack = 1,
    JustStand,
    StabbedStand,
    DownHitStand,
}

public enum CharHandle
{
    None = 0,
    CameraTagOn = 1,
};

public interface CharHandleInterface
{
    void SetCharHandle(CharHandle handle);
}

public enum CharState
{
    IdleStand,
    GuardStand,
    BeHit,
    Evade,
    NormalAttack,
    UltimateCombo,
    CutScene,
    FinalUltimateCombo,
    Walk,
    Grap,
    TargetDash,
    FocusOffAttack,
    Down,
    Airborne,
    /// <summary>
    /// OnBerserk is pinned to 20, leaving 14 to 19 unused, and None sits apart at 100.
    /// </summary>
    OnBerserk = 20,

    None = 100,
}

public interface CharStateInterface
{
    void SetCharState(CharState state);
}

public enum CleverReturn
{
    eNone,
    eAttack,
    eGuard,
    eAvoid
}

public enum CommSearchMode
{
    Normal,
    Charged,
    Both
}

/// <summary>
/// Values encode the pair. In the two-direction rows, tens is 3 plus the first direction and ones
/// is the second, with U, D, L, R as 0 to 3, so L_R is 53. The _N and N_ rows use the 10s and 20s,
/// and None is -1.
/// </summary>
public enum CommandDir
{
    None = -1,

    N_N = 0,
    U_N = 10,
    D_N = 11,
    L_N = 12,
    R_N = 13,

    N_U = 20,
    N_D = 21,
    N_L = 22,
    N_R = 23,

    U_U = 30,
    U_D = 31,
    U_L = 32,
    U_R = 33,

    D_U = 40,
    D_D = 41,
    D_L = 42,
    D_R = 43,

    L_U = 50,
    L_D = 51,
    L_L = 52,
    L_R = 53,

    R_U = 60,
    R_D = 61,
    R_L = 62,
    R_R = 63,

    /// <summary>
    /// The DC rows put the direction in the ones digit: U_DC to R_DC are 100 to 103 and DC_U to
    /// DC_R are 110 to 113.
    /// </summary>
    U_DC = 100,
    D_DC = 101,
    L_DC = 102,
    R_DC = 103,

    DC_U = 110,
    DC_D = 111,
    DC_L = 112,
    DC_R = 113,
};

public enum CommandType
{
    None = -1, //원래는 None은 Auto지만 커맨드 입력 유무를 명확히 알아보려면 나눌 필요가 있어서 이렇게 만듬

    Auto = 0,

    DC_N = 1,
    N_A = 2,
    A_A = 3,
    B_N = 4,
    N_B = 5,
    B_B = 6,

    D_N = 7,
    N_D = 8,
    D_D = 9,

    A_B = 10,
    A_D = 11,
    B_A = 12,
    B_D = 13,
    D_A = 14,
    D_B = 15,

    DC_A = 16,
    DC_UpA = 17,
    DC_DnA = 18,

    /// <summary>
    /// Each Start and End pair surrounds its section's members with unused numbers, e.g. 19 and 28
    /// around 20 to 25, so no two sections overlap.
    /// </summary>
    Right_Normal_Section_Start = 19,
    D_NA = 20,
    N_NA = 21,
    NA_NA = 22,
    D_NB = 23,
    N_NB = 24,
    NB_NB = 25,
    Right_Normal_Section_End = 28,

    Right_Hit_Section_Start = 29,
    D_HA = 30,
    N_HA = 31,
    HA_HA = 32,
    D_HB = 33,
    N_HB = 34,
    HB_HB = 35,
    Right_Hit_Section_End = 36,

    Right_Late_Section_Start = 39,
    D_LA = 40,
    N_LA = 41,
    LA_LA = 42,
    D_LB = 43,
    N_LB = 44,
    LB_LB = 45,
    Right_Late_Section_End = 46,

    Left_Normal_Section_Start = 49,
    NA_D = 50,
    NA_N = 51,
    NB_D = 52,
    NB_N = 53,
    Left_Normal_Section_End = 54,

    Left_Hit_Section_Start = 59,
    HA_D = 60,
    HA_N = 61,
    HB_D = 62,
    HB_N = 63,
    Left_Hit_Section_End = 64,

    Left_Late_Section_Start = 69,
    LA_D = 70,
    LA_N = 71,
    LB_D = 72,
    LB_N = 73,
    Left_Late_Section_End = 74,

    Defense_Normal_Section_Start = 79,
    ND_N = 80,
    N_ND = 81,
    Defense_Normal_Section_End = 82,

    Defense_Hit_Section_Start = 89,
    HD_N = 90,
    N_HD = 91,
    Defense_Hit_Section_End = 92,

    Defense_Late_Section_Start = 99,
    LD_N = 100,
    N_LD = 101,
    Defense_Late_Section_End = 102,

    /// <summary>
    /// The A-side, L-side and R-side flick blocks take 200 to 211 consecutively, and the WithLD
    /// variants resume at 215.
    /// </summary>
    ASideFlick_U = 200, // |_▲_|
    ASideFlick_D = 201, // |▼_|_|
    ASideFlick_L = 202, // |◀_|_|
    ASideFlick_R = 203, // |_|_▶|

    LSideFlick_U = 204, // |▲_|_|
    LSideFlick_D = 205, // |_|_▼|
    LSideFlick_L = 206, // |◀_|_|
    LSideFlick_R = 207, // |_|▶_|

    RSideFlick_U = 208, // |_|▲_|
    RSideFlick_D = 209, // |_▼_|_|
    RSideFlick_L = 210, // |_|_◀|
    RSideFlick_R = 211, // |_|_|_▶|

    ASideFlick_U_WithLD = 215, // LD ▲ (from a set) 
    ASideFlick_D_WithLD = 216, // LD ▼ (from a set)  
    ASideFlick_L_WithLD = 217, // LD ◀ (from a set) 
    ASideFlick_R_WithLD = 218, // LD ▶ (from a set) 

    /// <summary>
    /// Flick values are 220 plus 5 times the first direction plus the second, with U, D, L, R as 0
    /// to 3: Flick_L_R is 220 + 10 + 3 = 233.
    /// </summary>
    Flick_U_U = 220,
    Flick_U_D = 221,
    Flick_U_L = 222,
    Flick_U_R = 223,

    Flick_D_U = 225,
    Flick_D_D = 226,
    Flick_D_L = 227,
    Flick_D_R = 228,

    Flick_L_U = 230,
    Flick_L_D = 231,
    Flick_L_L = 232,
    Flick_L_R = 233,

    Flick_R_U = 235,
    Flick_R_D = 236,
    Flick_R_L = 237,
    Flick_R_R = 238,

    /// <summary>
    /// NPad and HPad blocks step by 5 with four directions each: NPad_U_DC to NPad_R_DC are 300 to
    /// 303, the DC-first ones 305 to 308, and HPad repeats this at 310 and 315.
    /// </summary>
    NPad_U_DC = 300,
    NPad_D_DC = 301,
    NPad_L_DC = 302,
    NPad_R_DC = 303,

    NPad_DC_U = 305,
    NPad_DC_D = 306,
    NPad_DC_L = 307,
    NPad_DC_R = 308,

    HPad_U_DC = 310,
    HPad_D_DC = 311,
    HPad_L_DC = 312,
    HPad_R_DC = 313,

    HPad_DC_U = 315,
    HPad_DC_D = 316,
    HPad_DC_L = 317,
    HPad_DC_R = 318,

    DC_NUlt_Press = 400,
    DC_NUlt_Release = 401,

    DC_NB = 500,
    DC_HB = 501,
    NB_DC = 502,
    HB_DC = 503,
    DC_NA = 510,
    DC_HA = 511,
    NA_DC = 512,
    HA_DC = 513,
    DC_GRAB = 520,
    GRAB_DC = 521,

    /// <summary>
    /// SpinComm_n is 600 + n, for n from 0 to 29.
    /// </summary>
    SpinComm_0 = 600,
    SpinComm_1 = 601,
    SpinComm_2 = 602,
    SpinComm_3 = 603,
    SpinComm_4 = 604,
    SpinComm_5 = 605,
    SpinComm_6 = 606,
    SpinComm_7 = 607,
    SpinComm_8 = 608,
    SpinComm_9 = 609,
    SpinComm_10 = 610,
    SpinComm_11 = 611,
    SpinComm_12 = 612,
    SpinComm_13 = 613,
    SpinComm_14 = 614,
    SpinComm_15 = 615,
    SpinComm_16 = 616,
    SpinComm_17 = 617,
    SpinComm_18 = 618,
    SpinComm_19 = 619,
    SpinComm_20 = 620,
    SpinComm_21 = 621,
    SpinComm_22 = 622,
    SpinComm_23 = 623,
    SpinComm_24 = 624,
    SpinComm_25 = 625,
    SpinComm_26 = 626,
    SpinComm_27 = 627,
    SpinComm_28 = 628,
    SpinComm_29 = 629,

    SpinCommCharged = 650,
    BerserkComm = 700,

    /// <summary>
    /// DontCheck at -2 stays distinct from None at -1.
    /// </summary>
    DontCheck = -2,
};

public enum CompeteImageProduceType
{
    None = 0,
    CompeteEnter = 1,
    CompteOneSide = 2,
    CompteSenderRepos = 3,
    CompeteReceiverEnter = 4,
    CompeteWin = 5,
    CompeteLose = 6,
    CompeteInit = 7,
    CompeteLoop = 8,
    CompeteEstablished = 9
};

public enum ConnectServer
{
    eNone = 0,
    eAzure = 1,
    eTest = 2,       // 새로 만든 TestServer
    eTestTwo = 3,    // 기존 TestServer(AWS EC2)
    eOneStoreLive = 4,
    eGoogleLive = 5,
};

/// <summary>
/// A struct, so assigning or passing it copies all three floats, and a default instance has every
/// field at 0.
/// </summary>
public struct ExternalAttackInfo
{
    public float damage;
    public float coef;
    public float ccCoef;
}

public interface FxControlInterface
{
    void OnFxControl(BBEffect.FxControlType t, int hash);
    void OnSoundFxControl(BBSoundFx.CharSoundType t);
}

public enum FxType
{
    Defense_C,
    Defense_L,
    Defense_R,

    HardDefense_C,
    HardDefense_L,
    HardDefense_R,

    NormalHit,
    StrongHit,

    GuardCrash,
    UltimateReady,
    UltimateFinish,
    ToDownEff,
    Stunned,

    OnNotiNormAttack_C,
    OnNotiNormAttack_L,
    OnNotiNormAttack_R,

    OnNotiBashAttack_C,
    OnNotiBashAttack_L,
    OnNotiBashAttack_R,

    OnNotiCrashAttack_C,
    OnNotiCrashAttack_L,
    OnNotiCrashAttack_R,

    GuardBreak_C,
    GuardBreak_L,
    GuardBreak_R,

    SrcNormalHit,
    SrcStrongHit,
    SrcGuardCrush,
    SrcGuardBreak,

    OnSignal_AttackStart,
    OnSignal_AttackHit,
    Stun,

    /// <summary>
    /// Its implicit value is 32, which equals the number of members before it.
    /// </summary>
    Num_Of_Type
};

public enum HitConsumeType
{
    NoGuard,
    OnGuard,
    InvincibleGuard,
    OnTimeGuard,
    CounterHit
};

/// <summary>
/// Implementers must supply all fifteen handlers. Each of the three consume kinds (hit, guard,
/// counter) has a Pre and an On callback.
/// </summary>
public interface HitEventInterface
{
    void OnTargeted(IHitInfo _info);
    void OnAttackStart(IHitInfo _info);
    void OnAttack(IHitInfo _info);
    void OnHit(IHitInfo _info);
    void OnHitFail(IHitInfo _info);
    void OnEvade(IHitInfo _info);
    void OnBeHit(IHitInfo _info);
    void PreHitConsume(IHitInfo _info);
    void PreGuardConsume(IHitInfo _info);
    void PreCounterConsume(IHitInfo _info);
    void OnHitConsume(IHitInfo _info);
    void OnGuardConsume(IHitInfo _info);
    void OnCounterConsume(IHitInfo _info);
    void OnGrabBreak(IHitInfo _info);
    void OnJustDamage(IHitInfo _info);
}

/// <summary>
/// Each member is a single bit, so members combine with | without clashing. Bits 7 to 9, 13 and 14
/// are unused, and the highest used bit, 1 &lt;&lt; 25, still fits in an int.
/// </summary>
public enum HitEventMaskOrder
{
    // Basic Flag
    EvtAttackStart = 1 << 0,
    EvtTargeted = 1 << 1,
    EvtCounterConsume = 1 << 2,
    EvtHitConsume = 1 << 3,
    EvtGuardConsume = 1 << 4,
    EvtBeHit = 1 << 5,
    EvtHit = 1 << 6,

    // Signal Section ( 1 Bash N Section )
    SigSection_Normal = 1 << 10,
    SigSection_Hit = 1 << 11,
    SigSection_Late = 1 << 12,

    // Hit Swing ( 1 Hit N type )
    HitSwing_Center = 1 << 15,
    HitSwing_Left = 1 << 16,
    HitSwing_Right = 1 << 17,
    HitSwing_All = 1 << 18,
    HitSwing_Dash = 1 << 19,
    HitSwing_Multiple = 1 << 20,

    // Additional Flag
    IsHit = 1 << 21,
    GuardCrush = 1 << 22,
    IsHitPushed = 1 << 23,
    IsBashPushed = 1 << 24,
    IsCriticalHit = 1 << 25,
};

public enum HitFrameType
{
    None = 0,

    HitNoPush = 9,
    HitHeavy = 15,
    HitStun = 21,
    HitLongStun = 60,
    HitVeryLongStun = 120,

    /// <summary>
    /// The airborne and grab-break entries (1000 to 2000) are larger than MaxFrame, which is 300.
    /// </summary>
    HitAirborne1 = 1000,
    HitAirborne2 = 1001,
    HitAirborne3 = 1002,

    HitBreakGrab = 2000,

    MaxFrame = 300,
}

public enum HitPattern
{
    StandUpAttack = -2,
    FastCut = -1,
    /// <summary>
    /// Normal follows FastCut (-1) implicitly and so is 0, with Combo through UltimateLaunch at 1
    /// to 4.
    /// </summary>
    Normal,
    Combo,
    Grab,
    Ultimate,
    UltimateLaunch,
}

public enum HitSwing
{
    All = -1,
    Center = 0,
    Left = 1,
    Right = 2,
    Dash = 3,
    Multiple = 4,
    /// <summary>
    /// Num_Of_Type 5 counts Center through Multiple (0 to 4); All at -1 falls outside that count.
    /// </summary>
    Num_Of_Type = 5
}

/// <summary>
/// Gift box kinds; a tourney reward is a small or a big box.
/// </summary>
public enum eGiftBox
{
    None,
    Tourney_Small,
    Tourney_Big,
}

/// <summary>
/// Tourney grades, as the server's tournament_type numbers them.
/// </summary>
public enum eTourneyType
{
    /// <summary>
    /// None is 0, Rare 1, Hero 2 and Legend 3.
    /// </summary>
    None,
    Rare,
    Hero,
    Legend,
}

/// <summary>
/// Messages the client shows on its own, without a server error.
/// </summary>
public enum eClientMsg
{
    None,
    LackGold,
    LackRuby,
    LackAP,
    AccountLinkFail,
    AccountLinkOffer,
}

public enum eItemGrade
{
}

public enum eBoxState
{
}

/// <summary>
/// Shop of a product: the product table's shop index.
/// </summary>
public enum eShop
{
    /// <summary>
    /// Implicit values run from None at 0 to Card at 9.
    /// </summary>
    None,
    Gacha,
    Character,
    Skin,
    Gold,
    Ruby,
    Ap,
    Weapon,
    EnchantStone,
    Card,
}

public enum eLevelOfDifficulty
{
}

public enum eLanguage
{
}

/// <summary>
/// Kind of an item: the item table's Slot.
/// </summary>
public enum eItemType
{
    /// <summary>
    /// There is no None member, so default(eItemType) is Weapon.
    /// </summary>
    Weapon,
    Skill,
    Other,
}

/// <summary>
/// What a gacha gave.
/// </summary>
public enum eGachaItem
{
    None,
    Gold,
    Ruby,
    Skill,
}

public enum eDailyQuestType
{
}

public enum SkillBuffType
{
}

public enum SigSection
{
}

public enum AggrSliderInputPlayer
{
}

public enum NewInfoType
{
    Exp,
    Gold,
    Ruby,
    Stone,
}

/// <summary>
/// How an account signs in: its acct_type on the wire (0 is the game's own id).
/// </summary>
public enum eLoginType
{
    /// <summary>
    /// None is 0, Google 1 and Facebook 2.
    /// </summary>
    None,
    Google,
    Facebook,
}

/// <summary>
/// The match mode a battle was set up for.
/// </summary>
public enum eMode
{
    None,
    AsyncPVP,
    Tourney,
}

/// <summary>
/// Mission difficulty; 1 is the tutorial list, so the difficulties follow it.
/// </summary>
public enum eDifficulty
{
    /// <summary>
    /// Pinning Easy at 2 makes Normal 3 and Hard 4; 0 and 1 name no member.
    /// </summary>
    Easy = 2,
    Normal,
    Hard,
}

/// <summary>
/// How a battle ended, as reported to the server.
/// </summary>
public enum eCallBackType
{
    None,
    Dead,
}
