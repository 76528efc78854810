/*
 * Inspector-set monster parameters: a boss code and HP, arrays of monster codes and HP values, and
 * a condition value, exposed as read-only properties that return the arrays themselves.
 */
using UnityEngine;

public class GParamMonster : MonoBehaviour, IGParamMonster, IGParam
{
	public string bossCode_;

	public int bossHP_;

	public string[] monsterCodes_;

	public int[] monsterHP_;

	public int MonsterCondition_;

	public string bossCode
	{
		get
		{
			return this.bossCode_;
		}
	}

	public int bossHP
	{
		get
		{
			return this.bossHP_;
		}
	}

	public string[] monsterCodes
	{
		get
		{
			return this.monsterCodes_;
		}
	}

	public int[] monsterHP
	{
		get
		{
			return this.monsterHP_;
		}
	}

	public int MonsterCondition
	{
		get
		{
			return this.MonsterCondition_;
		}
	}
}
