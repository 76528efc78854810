/*
 * Holds one AttackFrameInfo for each of the attack types FA, MA and SA and fills them from two
 * tables. Awake creates the three objects and a lookup map keyed by AttackType. Set then reads the
 * Ready, Intro, Outro, Recover and Range cells for each type, pairing each Ready and Recover base
 * value with a modifier from the second table. GetInfo returns the object matching an attack's
 * type.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class AttackFrameInfoStore : MonoBehaviour {

    [SerializeField]
    AttackFrameInfo FA;
    [SerializeField]
    AttackFrameInfo MA;
    [SerializeField]
    AttackFrameInfo SA;

    /// <summary>
    /// Refers to the same objects as FA, MA and SA, so values written by Set are visible through
    /// GetInfo.
    /// </summary>
    Dictionary<AttackType, AttackFrameInfo> attackInfoMap;

    void Awake(){
        // Replaces whatever the serialized fields held, so Set must run after Awake, or its values
        // go to objects the map no longer refers to.
        FA = new AttackFrameInfo();
        MA = new AttackFrameInfo();
        SA = new AttackFrameInfo();

        attackInfoMap = new Dictionary<AttackType, AttackFrameInfo>();
        attackInfoMap.Add( AttackType.FA, FA );
        attackInfoMap.Add( AttackType.MA, MA );
        attackInfoMap.Add( AttackType.SA, SA );
    }

    public void Set( CTable typeTable, CTable modTable ) {
        // Modifier cells must parse as integers. Integer division and then multiplication by 3
        // rounds each value toward zero to a multiple of 3: for example 8 becomes 2 and then 6,
        // and -4 becomes -3.
        float faReady = ( (int.Parse( modTable.GetColumn( "FA" ).GetCell( "Ready", false ) ) / 3) * 3 );
        float maReady = ( (int.Parse( modTable.GetColumn( "MA" ).GetCell( "Ready", false ) ) / 3) * 3 );
        float saReady = ( (int.Parse( modTable.GetColumn( "SA" ).GetCell( "Ready", false ) ) / 3) * 3 );

        float faRecover = ( (int.Parse( modTable.GetColumn( "FA" ).GetCell( "Recover", false ) ) / 3) * 3 );
        float maRecover = ( (int.Parse( modTable.GetColumn( "MA" ).GetCell( "Recover", false ) ) / 3) * 3 );
        float saRecover = ( (int.Parse( modTable.GetColumn( "SA" ).GetCell( "Recover", false ) ) / 3) * 3 );

        FA.SetReadyFrame( float.Parse( typeTable.GetColumn( "FA" ).GetCell( "Ready", false ) ), faReady );
        FA.SetIntroFrame( float.Parse( typeTable.GetColumn( "FA" ).GetCell( "Intro", false ) ) );
        FA.SetOutroFrame( float.Parse( typeTable.GetColumn( "FA" ).GetCell( "Outro", false ) ) );
        FA.SetRecoverFrame( float.Parse( typeTable.GetColumn( "FA" ).GetCell( "Recover", false ) ), faRecover );
        // The single Range cell is stored in both moveNattackRange and attackRange.
        FA.moveNattackRange = float.Parse( typeTable.GetColumn( "FA" ).GetCell( "Range", false ) );
        FA.attackRange = float.Parse( typeTable.GetColumn( "FA" ).GetCell( "Range", false ) );

        MA.SetReadyFrame( float.Parse( typeTable.GetColumn( "MA" ).GetCell( "Ready", false ) ), maReady );
        MA.SetIntroFrame( float.Parse( typeTable.GetColumn( "MA" ).GetCell( "Intro", false ) ) );
        MA.SetOutroFrame( float.Parse( typeTable.GetColumn( "MA" ).GetCell( "Outro", false ) ) );
        MA.SetRecoverFrame( float.Parse( typeTable.GetColumn( "MA" ).GetCell( "Recover", false ) ), maRecover );
        MA.moveNattackRange = float.Parse( typeTable.GetColumn( "MA" ).GetCell( "Range", false ) );
        MA.attackRange = float.Parse( typeTable.GetColumn( "MA" ).GetCell( "Range", false ) );

        SA.SetReadyFrame( float.Parse( typeTable.GetColumn( "SA" ).GetCell( "Ready", false ) ), saReady );
        SA.SetIntroFrame( float.Parse( typeTable.GetColumn( "SA" ).GetCell( "Intro", false ) ) );
        SA.SetOutroFrame( float.Parse( typeTable.GetColumn( "SA" ).GetCell( "Outro", false ) ) );
        SA.SetRecoverFrame( float.Parse( typeTable.GetColumn( "SA" ).GetCell( "Recover", false ) ), saRecover );
        SA.moveNattackRange = float.Parse( typeTable.GetColumn( "SA" ).GetCell( "Range", false ) );
        SA.attackRange = float.Parse( typeTable.GetColumn( "SA" ).GetCell( "Range", false ) );
    }

    public AttackFrameInfo GetInfo( AttackInfo ai ) {
        // Throws KeyNotFoundException when ai.type is none of FA, MA or SA, and
        // NullReferenceException if called before Awake has built the map.
        return attackInfoMap[ ai.type ];
    }
}
