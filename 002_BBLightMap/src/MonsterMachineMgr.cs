/*
 * Coordinates a monster AI that is split across StateMachineBehaviour components on one object: a
 * control machine, tag machines, an optional observer, a guard machine and up to five pattern
 * machines. Start gathers the machines. Initialize then builds a weighted pattern table, pushes
 * ranges and timings into the machines and moves them to Initialize. Patterns are either drawn by
 * weight in OnPattern, or chosen by TargetStateChange, which rolls against ObserveRatio odds and
 * sends SwitchPattern to the control machine. Most private methods have no caller here, and
 * SendMessage can reach them by name.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using BBDataTable;
using StateMachine;

/// <summary>
/// モンスターAIを三つに分けた
///   ControlState  ： 進入演出／一般的開始メソッド／状態設定
///   TagState      ： タグインタグアウト
///   PatternState  ： 攻撃
/// 　Observe       : 相手の動き
/// </summary>
public class MonsterMachineMgr : MonoBehaviour {
    private static string StartState = "Start";

    /// <summary>
    /// Keys start at 1 and follow the order wander, extra, short, middle, long, counting only
    /// assigned states; weightList holds their weights in the same order, so list index i matches
    /// key i+1.
    /// </summary>
    private Dictionary<int, StateMachineBehaviour> attackDic = new Dictionary<int, StateMachineBehaviour>();
    private List<StateMachineBehaviour> subControlList = new List<StateMachineBehaviour>();
    private GameObject Target;

    [SerializeField]
    private StateMachineBehaviour controlState;     // 全体状態
    [SerializeField]
    private StateMachineBehaviour tagEventState;    // タグイン/タグアウト演出
    [SerializeField]
    private StateMachineBehaviour observeState;     // 常時観察
    [SerializeField]
    private StateMachineBehaviour tagControlState;  // タグインダメージなど
    [SerializeField]
    private StateMachineBehaviour guardState;       // ガード
    [SerializeField]
    private StateMachineBehaviour wanderState;      // 歩きAI
    [SerializeField]
    private StateMachineBehaviour shortAttackState; // 近距離攻撃AI
    [SerializeField]
    private StateMachineBehaviour middleAttackState;// 中距離攻撃AI
    [SerializeField]
    private StateMachineBehaviour longAttackState;  // 長距離攻撃AI
    [SerializeField]
    private StateMachineBehaviour extraState;       // 特殊状態

    /// <summary>
    /// After SetPatternType this is the pattern count plus one, so attack keys run from 1 to
    /// patternLevel-1. The codes patternLevel and patternLevel+1 are what the observer reactions
    /// return for extra and guard.
    /// </summary>
    private int patternLevel = 0;

    private StateMachineBehaviour[] allStateMachine;
    private MonsterCharacterAttribute characterInfo;

    private bool guardCounter = false;          // プレイヤーの攻撃をガードした後のカウンター
    private bool superMode = false;             // 変身モード、ひるみとスタン耐性
    private bool immuneMode = false;            // 入場中、HP回復中、Level0防御の間
    private bool patternBlock = false;
    /// <summary>
    /// Latches once a reactive SwitchPattern is sent. Unless immediatelySwitchPattern is set, only
    /// one reactive switch then happens until ResetSubState clears it.
    /// </summary>
    private bool switchFlag = false;

    /// <summary>
    /// Each level above 1 adds ObserveRatio.LevelRatio to every observer roll threshold.
    /// </summary>
    [SerializeField]
    private int level = 1;

    [SerializeField]
    private bool immediatelySwitchPattern = false;

    private List<int> weightList = new List<int>();

    [SerializeField]
    private ObserveRatio observeValue = null;
    [SerializeField]
    private MonsterPatternRatio patternValue = null;

    /// <summary>
    /// Sum of weightList, used as the exclusive upper bound of LottoPattern's roll.
    /// </summary>
    private int patternWeight = 0;
    /// <summary>
    /// The pattern or guard machine most recently started here; the observer reactions read it so
    /// that guard or extra is not triggered again.
    /// </summary>
    private StateMachineBehaviour currState;

    /// <summary>
    /// Must run before the other methods, which iterate allStateMachine. If controlState or a tag
    /// machine is missing, it returns early and leaves allStateMachine unset.
    /// </summary>
    void Start(){
        // ここで残り状態取得
        //------------------------------------
        if (controlState == null){
            BBDebug.LogError(name + " : Control Machine is Null!!!!");
            return;
        }

        if (tagEventState == null || tagControlState == null){
            BBDebug.LogError(name + " : Tag Machine is Null!!!!");
            return;
        }

        controlState.SetParameter("Root", gameObject.transform.root.gameObject);

        if (observeState != null){
            subControlList.Add(observeState);
        }
        // These are the machines that ResetSubState skips and that OnEnd resets separately.
        subControlList.Add(tagEventState);
        subControlList.Add(tagControlState);

        //モンスターのすべてStateMachine取得
        allStateMachine = gameObject.GetComponents<StateMachineBehaviour>();
    }

    //モンスター情報初期化
    private void Initialize(){
        // Run only once: SetPatternType adds to attackDic, so a second call would add duplicate
        // keys and throw. The attribute component is only checked for presence here.
        characterInfo = gameObject.transform.root.gameObject
                                  .GetComponent<MonsterCharacterAttribute>();

        if (characterInfo == null){
            BBDebug.LogError(name + " : MonsterInfo is Null!!!");
            return;
        }

        SetPatternType();

        SetAttackRange();    //攻撃範囲
        SetLeaveTime();      //パターン選択する時間

        foreach (StateMachineBehaviour machine in allStateMachine){
            if (machine == controlState){
                continue;
            }

            // Only machines whose graph has a state named Initialize are moved to it; controlState
            // is left alone.
            if (machine.executingStateMachine.states.Find(state => state.name == "Initialize") != null){
                machine.SetState("Initialize");
            }
        }
    }

    //タグ情報
    private void SetTagInfo(int[] values){
        // values needs at least four entries: minimum and maximum HP, then minimum and maximum
        // time.
        SetParameter(tagControlState, "MinHP", values[0]);
        SetParameter(tagControlState, "MaxHP", values[1]);
        SetParameter(tagControlState, "MinTime", values[2]);
        SetParameter(tagControlState, "MaxTime", values[3]);

        // TagType is 1 when only the HP pair is non-zero, 2 when only the time pair is, 3 when
        // both are, and 0 for any partial mix. Example: {30, 60, 0, 0} gives 1, while {30, 0, 0,
        // 0} gives 0.
        int tagType = 0;
        if (values[0] != 0 && values[1] != 0 &&
            values[2] == 0 && values[3] == 0){
            tagType = 1;
        } else if (values[0] == 0 && values[1] == 0 &&
                 values[2] != 0 && values[3] != 0){
            tagType = 2;
        } else if (values[0] != 0 && values[1] != 0 &&
                 values[2] != 0 && values[3] != 0){
            tagType = 3;
        }

        SetParameter(tagControlState, "TagType", tagType);
    }

    // 入場演出
    private void OnIntro(){
        controlState.SetState("Intro");
    }

    // 一般的開始メソッド
    private void OnStart(){
        controlState.SetState(StartState);
        ResetSubState();
    }

    //現在状態リセット
    private void OnEnd(){
        // ResetSubState skips the observer and tag machines, so once the target is cleared they
        // are returned to default through subControlList.
        ResetSubState();
        SetTargetObject(null);

        foreach (StateMachineBehaviour machine in subControlList){
            machine.SetDefaultState();
        }
    }
   
    //通常タグインメソッド
    private void OnTagIn(){
        tagEventState.SetState("Tag In");
    }
    
    //通常のタグイン後（負け）
    private void OnLastTagIn(){
        // Sets the same TagType 0 that SetTagInfo gives when no condition pair is complete.
        SetParameter(tagControlState, "TagType", 0);
        tagEventState.SetState("Tag In");
    }

    //タグアウト
    private void OnTagOut(){
        // Only raises the OnTagOut parameter on the control machine; no state is set directly
        // here.
        SetParameter(controlState, "OnTagOut", true);
    }

    /*--------Tag---------*/
    //Tag状態スタート
    private void RunTagIn(){
        // Sub-states are reset first, so the pattern and guard machines are at default before the
        // tag machines start.
        ResetSubState();

        tagControlState.SetState(StartState);
        if (observeState != null){
            observeState.SetState(StartState);
        }
    }

    //Tag状態End
    private void RunTagOut(){
        ResetSubState();
        tagEventState.SetState("Tag Out");

        if (observeState != null){
            observeState.SetState("Tag Out");
        }
    }

    //ゲーム（ラウンド）終了
    private void GameEnd(int endType){
        controlState.SendEvent("GameEnd", endType);
    }

    //セットブレイク
    private void ResetSubState(){
        // Clears the mode flags; the Off methods also write false into the matching control
        // machine parameters.
        switchFlag = false;
        OffImmune();
        OffSuperMode();
        OffPatternBlock();

        // DontRequireReceiver makes HeadLockOn optional.
        gameObject.SendMessage("HeadLockOn",SendMessageOptions.DontRequireReceiver);

        foreach (StateMachineBehaviour machine in allStateMachine){
            if (machine == controlState || machine == observeState){
                continue;
            }
            
            if (machine == tagControlState || machine == tagEventState){
                continue;
            }

            // Only machines that are away from their default state get reset; the control,
            // observer and both tag machines keep running.
            if (!machine.currentState.isDefaultState){
                machine.SetDefaultState();
            }
        }
    }

    /*--------Guard、Immune---------*/
    //守りを始める（During Pattern）
    private void StartGuard(){
        // Guard starts only from its default state, so a running guard is not restarted;
        // guardState must be assigned.
        if (guardState.currentState.isDefaultState){
            currState = guardState;
            currState.SetState(StartState);
        }
    }

    //ガードカウンターオン
    private void GuardCounterOn(){
        guardCounter = true;
    }

    //ガードカウンターオフ
    private void GuardCounterOff(){
        guardCounter = false;
    }

     //一時的に防御状態
    private void OnImmune(){
        immuneMode = true;
        // Each mode flag is mirrored into a control machine parameter, so its transitions see the
        // same value as the local field.
        controlState.SetParameter("ImmuneMode", true);
    }
    
    //防御状態中止
    private void OffImmune(){
        immuneMode = false;
        controlState.SetParameter("ImmuneMode", false);
    }

    //スーパーパターンモード
    private void OnSuperMode(){
        superMode = true;
        controlState.SetParameter("SuperMode", true);
    }
    //スーパーパターンモード中止
    private void OffSuperMode(){
        superMode = false;
        controlState.SetParameter("SuperMode", false);
    }

    //パターン変更ブロック
    private void OnPatternBlock(){
        patternBlock = true;
    }

    //パターン変更ブロック中止
    private void OffPatternBlock(){
        patternBlock = false;
    }

    //各状態の確率
    private void SetPatternType(){
        //  ----- Pattern Type -----
        if (wanderState != null){
            // Example: with only wander (30) and short (70) assigned, attackDic becomes {1:
            // wander, 2: short}, weightList is [30, 70], patternWeight is 100 and patternLevel
            // ends at 3. patternValue must be assigned once any pattern state is.
            patternLevel++;
            attackDic.Add(patternLevel, wanderState);

            patternWeight += patternValue.wanderRatio;
            weightList.Add(patternValue.wanderRatio);
        }

        if (extraState != null){
            patternLevel++;
            attackDic.Add(patternLevel, extraState);

            patternWeight += patternValue.extraRatio;
            weightList.Add(patternValue.extraRatio);
        }

        if (shortAttackState != null){
            patternLevel++;
            attackDic.Add(patternLevel, shortAttackState);

            patternWeight += patternValue.shortRatio;
            weightList.Add(patternValue.shortRatio);
        }

        if (middleAttackState != null){
            patternLevel++;
            attackDic.Add(patternLevel, middleAttackState);

            patternWeight += patternValue.middleRatio;
            weightList.Add(patternValue.middleRatio);
        }

        if (longAttackState != null){
            patternLevel++;
            attackDic.Add(patternLevel, longAttackState);

            patternWeight += patternValue.longRatio;
            weightList.Add(patternValue.longRatio);
        }

        // ----- Pattern Event Type -----
        if (guardState != null){
            controlState.SetParameter("Guard", true);
        }

        if (observeState != null){
            controlState.SetParameter("TargetObserve", true);
        }

        //  ------ Pattern Count ------
        if (patternLevel == 0){
            BBDebug.LogWarning(name + " : Pattern is Null!!!");
        } else {
            // The extra increment turns patternLevel into an exclusive upper bound for attack
            // keys.
            patternLevel++;
            controlState.SetParameter("PatternLevel", patternLevel);
        }
    }

    private void SetTargetObject(GameObject target){
        foreach (StateMachineBehaviour machine in allStateMachine){
            SetParameter(machine, "Target", target);
        }

        // The observer reactions measure distance to this cached Target, so it must be set before
        // target status changes arrive.
        Target = target;
    }

    //攻撃範囲
    private void SetAttackRange(){
        string constName = "AttackRange";

        // The long attack gets middleRange as AttackRange and longRange as LimitRange; wander and
        // the tag event machine use shortRange. SetParameter skips unassigned machines.
        SetParameter(wanderState, constName, patternValue.shortRange);
        SetParameter(shortAttackState, constName, patternValue.shortRange);
        SetParameter(middleAttackState, constName, patternValue.middleRange);
        SetParameter(longAttackState, constName, patternValue.middleRange);
        SetParameter(longAttackState, "LimitRange", patternValue.longRange);
        SetParameter(extraState, constName, patternValue.extraRange);
        SetParameter(tagEventState, constName, patternValue.shortRange);
    }

    //パータン選択時間
    private void SetLeaveTime(){
        foreach (StateMachineBehaviour machine in allStateMachine){
            SetParameter(machine, "LeaveTime", patternValue.leaveTime);
        }
    }

    private void SetParameter(StateMachineBehaviour machine, string parameterName, object value){
        if (machine == null){
            return;
        }

        machine.SetParameter(parameterName,value);
    }

    // パターン選択
    // 範囲外／ガード成功／グキー(未完成)   
    private void OnPattern(int patternType){
        //モンスター耐性モードにならない
        if (immuneMode || superMode){
            return;
        }

        // Callers must pass a value from 1 to patternLevel-1. Larger values are logged, while 0 or
        // below passes this check, has no key and makes the lookup throw KeyNotFoundException.
        if (patternType < patternLevel){
            currState = attackDic[patternType];
            currState.SetState(StartState);
        } else {
            BBDebug.LogError("CurrentPattern("+patternType+") is PatternLevel("+patternLevel+") Overflow!!!");
        }
    }

    // パターンパターン選択（ランダム方式）
    // スパーモードにならない
    private void OnPattern(){
        // Only super mode blocks random selection; immune mode does not, unlike OnPattern(int).
        if (superMode){   
            return;
        }

        //ランダム
        int currentPattern = LottoPattern();
        // 0 is LottoPattern's failure (already logged); no key 0 exists.
        if (currentPattern == 0){
            return;
        }

        if (currentPattern < patternLevel){
            currState = attackDic[currentPattern];
            currState.SetState(StartState);
        } else {
            BBDebug.LogError("CurrentPattern("+currentPattern+") is PatternLevel("+patternLevel+") Overflow!!!");
        }
    }

    //ランダム選択パターン
    private int LottoPattern(){
        // The integer Random.Range excludes its upper bound, so the roll is 0 to patternWeight-1
        // and each entry wins with probability weight/patternWeight; zero weights never win.
        // Example with [30, 70]: a roll of 29 gives 1 and a roll of 30 gives 2. With patternWeight
        // 0 the roll is 0, nothing matches, and 0 is returned.
        int random = UnityEngine.Random.Range(0, patternWeight);
        int total = 0;

        for (int i = 0; i < weightList.Count; i++){
            total += weightList[i];

            if (random < total){

                // The chosen key is also written to the control machine as PatternType.
                controlState.SetParameter("PatternType", i+1);
                return i + 1;
            }
        }

        BBDebug.LogError(name + " : LottoPattern Fail!!");
        return 0;
    }
    
    // 全部にイベント送信
    public void SendEvent(string eventName, object value){
        // Broadcasts to every machine, the control machine included.
        foreach (StateMachineBehaviour machine in allStateMachine){
            machine.SendEvent(eventName, value);
        }
    }

    //ターゲットの状態変化
    private void TargetStateChange(int receiveState){
        // A currIndex of 0 means no reaction. Idle, BlackOut and Gesture always leave it 0, and
        // Gesture only flags the guard machine.
        int currIndex = 0;
        switch ((InPlayStatus.CharStatus)receiveState) {
          case InPlayStatus.CharStatus.Idle:
          case InPlayStatus.CharStatus.BlackOut:
            break;
          case InPlayStatus.CharStatus.Move:
            currIndex = TargetMove();
            break;
          case InPlayStatus.CharStatus.Attack:
            currIndex = TargetAttack();
            break;
          case InPlayStatus.CharStatus.Guard: 
            currIndex = TargetGuard();
            break;
          case InPlayStatus.CharStatus.Skill: 
            currIndex = TargetSkill();
            break;
          case InPlayStatus.CharStatus.Gesture:
            if (guardState != null) guardState.SetParameter("Gesture", true);
            break;
        }

        if (patternBlock){
            return;
        }

        // セット目　一回だけ観察する
        if (!immediatelySwitchPattern){
            if (switchFlag){
                return;
            }
            switchFlag = true;
        }
        
        // パターン切り替える
        if (currIndex != 0 && 
            Vector3.Distance(gameObject.transform.position, Target.transform.position) <
            patternValue.middleRange){
            Debug.LogWarning("SwitchPattern : " + currIndex);
            controlState.SendEvent("SwitchPattern",currIndex);
        } else {
            // switchFlag is set before the check and cleared here when nothing is sent, so it
            // stays latched only after a real SwitchPattern. Because of the && order, Target is
            // read only when currIndex is non-zero.
            switchFlag = false;
        }

    }

    //敵が動く目による発想
    private int TargetMove(){
        // Movement is answered only while the guard machine is current.
        if (currState != guardState){
            return 0;
        }

        // プレイヤーからの攻撃を守った後の一瞬
        if (guardCounter){
            return 0;
        }

        int attackRatio = 0;

        attackRatio += observeValue.move.attackRatio;
        // Example with the defaults: 10 + (3-1)*5 = 20 at level 3. The threshold must be between 1
        // and MaxRatio; otherwise the error is logged and 0 returned.
        attackRatio += (level-1) * observeValue.LevelRatio;
            
        if (attackRatio != 0 && attackRatio < observeValue.MaxRatio + 1) {
            // The roll runs from 1 to MaxRatio and wins only when strictly below the threshold, so
            // a threshold of 20 succeeds on 19 of 100 rolls.
            int random = UnityEngine.Random.Range(1,observeValue.MaxRatio + 1);

            if (random < attackRatio){
                //範囲外だったら
                if (longAttackState != null && Vector3.Distance(gameObject.transform.position, Target.transform.position) > patternValue.middleRange) {
                    // patternLevel-1 is the last attack key, which is the long attack machine
                    // whenever it exists, because it is added last.
                    return patternLevel - 1;
                }

                // Otherwise any attack key from 1 to patternLevel-1 is picked uniformly, ignoring
                // the weights.
                return UnityEngine.Random.Range(1, patternLevel);
            }
        } else {
            BBDebug.LogError("Observe Move Value Setting Error!!!");
        }

        return 0;
    }

    //敵が攻撃する目による反応
    //  逃げるか、ガードするか、特殊スキル攻撃するか
    private int TargetAttack(){
        //変更されない状態からスタートしない
        if (currState == guardState || currState == extraState){
            return 0;
        }

        // Reacts only when the target is within shortRange.
        float range = Vector3.Distance(gameObject.transform.position, Target.transform.position);
        //範囲外だったら
        if (patternValue.shortRange < range) {
            return 0;
        }
            
        List<int> ratioList = new List<int>();
        List<StateMachineBehaviour> stateList = new List<StateMachineBehaviour>();

        int sum = 0;

        // The guard and extra thresholds stack cumulatively, each with the level boost. With the
        // defaults at level 1 both are 5: rolls 1 to 4 pick guard, 5 to 9 pick extra, and 10 to
        // 100 pick nothing.
        int lvBoost = (level-1) * observeValue.LevelRatio;
        if (guardState != null){
            sum += observeValue.attack.guardRatio + lvBoost;

            ratioList.Add(observeValue.attack.guardRatio + lvBoost);
            stateList.Add(guardState);
        }

        if (extraState != null){
            sum += observeValue.attack.extraRatio  + lvBoost;

            ratioList.Add(observeValue.attack.extraRatio + lvBoost);
            stateList.Add(extraState);
        }

        if (sum != 0 && sum < observeValue.MaxRatio + 1) {
            int random = UnityEngine.Random.Range(1,observeValue.MaxRatio + 1);
            int total = 0;

            for (int i = 0; i < ratioList.Count; i++){
                total += ratioList[i];

                if (random < total){
                    if (currState != stateList[i]){
                        if (stateList[i] == guardState){
                            // Picking guard sets SwitchFlag on the guard machine and returns
                            // patternLevel+1, while extra returns patternLevel. The loop stops at
                            // the first band the roll falls into.
                            guardState.SetParameter("SwitchFlag",true);
                            return patternLevel + 1;
                        } else if (stateList[i] == extraState){
                            return patternLevel;
                        }
                    }
                    break;
                }
            }
        } else {
            BBDebug.LogError("Observe Attack Value Setting Error or No Have State(Guard or Extra)");
        }

        return 0;
    }

    //敵がガードする目による反応
    //  特殊スキル攻撃するか
    private int TargetGuard(){
        //変更されない状態からスタートしない
        if (currState == extraState || currState == guardState){
            return 0;
        }
            
        float range = Vector3.Distance(gameObject.transform.position,Target.transform.position);
            
        //範囲外だったら
        if (range > patternValue.extraRange) {
            return 0;
        }

        // A missing extra machine leaves this at 0, which logs the setting error below. The check
        // above limits the reaction to extraRange.
        int extraRatio = 0;
        if (extraState != null){
            extraRatio = observeValue.guard.extraRatio
                + (level-1) * observeValue.LevelRatio;
        }

        if (extraRatio != 0 && extraRatio < observeValue.MaxRatio + 1) {
            int random = UnityEngine.Random.Range(1, observeValue.MaxRatio + 1);

            if (random < extraRatio){
                return patternLevel;
            } 
        } else {
            BBDebug.LogError("Observe Guard Value Setting Error or No Have State(Extra)");
        }

        return 0;
    }

    //敵スキル使う目による反応
    //  ガードするか、特殊スキル攻撃するか
    private int TargetSkill(){
        //変更されない状態からスタートしない
        if (currState == extraState || currState == guardState) {
            return 0;
        }
            
        List<int> ratioList = new List<int>();
        List<StateMachineBehaviour> stateList = new List<StateMachineBehaviour>();

        int guardRatioSum = 0;

        // This reaction has no distance check and only guard is a candidate; TargetStateChange
        // still needs the target within middleRange before it switches.
        int lvBoost = (level-1) * observeValue.LevelRatio;
        if (guardState != null){
            guardRatioSum += observeValue.skill.guardRatio + lvBoost;

            ratioList.Add(observeValue.skill.guardRatio + lvBoost);
            stateList.Add(guardState);
        }

        if (guardRatioSum != 0 && guardRatioSum < observeValue.MaxRatio + 1) {
            int random = UnityEngine.Random.Range(1, observeValue.MaxRatio + 1);
            int total = 0;
            
            for (int i = 0; i < ratioList.Count; i++){
                total += ratioList[i];

                if (random < total){
                    if (currState != stateList[i]){
                        if (stateList[i] == guardState){                            
                            guardState.SetParameter("SwitchFlag",true);
                            return patternLevel + 1;
                        } else if (stateList[i] == extraState){
                            return patternLevel;
                        }
                    }
                    break;
                }
            }
        } else {
            BBDebug.LogError("Observe Skill Value Setting Error or No Have State(Guard or Extra)");
        }

        return 0;
    }
}
