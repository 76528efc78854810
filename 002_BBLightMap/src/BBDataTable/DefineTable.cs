/*
 * Two plain data structs with public fields. As value types they copy on assignment, but
 * MissionBot's two int arrays are references, so copies share them and a default instance leaves
 * both null.
 */
using UnityEngine;


namespace BBDataTable
{
    public struct SCardLeveled
	{
		public string code;
		public int percent;
		public bool can_manual_boost;
		public float boost_lasting;
		public float boost_cooltime;
        public BBPassiveCard.SCardType type_;
        public BBPassiveCard.SCardEffMask eff_type;
	}

	public struct MissionBot
	{
		public string Nick_;
		public string MapName_;
		public AccountTier Tier_;
		public int TierPoint_;
		public int Level_;
		public int CharIndex_;
		public int SkinIdx_;
		public int WeaponIdx_;
		public int TotalWin_, TotalLose_;
		public int NormalWin_, NormalLose_;
		public int TorneyWin_, TorneyLose_;
		public int[] SkillIdx_;
		public int[] SkillLevel_;
	}

}
