using System.Collections.Generic;

/// <summary>
/// Game-wide constants, and the per-character AI tuning that DataTableManager copies from
/// AiTune_Table.
/// </summary>
public static class CONSTS
{
	// The heartbeat angle of a full gauge; a ratio of the gauge gives that share of it.
	public const float	SpinChargeMaxAngle		= 360f;
	// Skill slots of a character when the character table is not asked.
	public const uint	CharacterSkillSlotCount	= 6;

	public class ClsAiTuneSet : IAiTuneSet
	{
		public float Default_MinSiteRatio { get; set; }
		public float Default_MaxSiteRatio { get; set; }
		public float Default_MinSmartRatio { get; set; }
		public float Default_MaxSmartRatio { get; set; }
		public float Default_MaxFocusRatio { get; set; }
		public float Default_StartAggressiveRatio { get; set; }
		public float Default_MinAggressiveRatio { get; set; }
		public float Default_MaxAggressiveRatio { get; set; }
		public float Default_MinBaseReactionTime { get; set; }
		public float Default_MaxBaseReactionTime { get; set; }
		public float Default_MinReactionTimeRange { get; set; }
		public float Default_MaxReactionTimeRange { get; set; }
	}

	private static Dictionary<int, ClsAiTuneSet>	aiTuneDic_	= new Dictionary<int, ClsAiTuneSet>();

	/// <summary>
	/// The tuning of a character, made on first use, for the table loader to fill.
	/// </summary>
	public static ClsAiTuneSet GetAiTuneWriter(int charID)
	{
		ClsAiTuneSet set;
		if(!aiTuneDic_.TryGetValue(charID, out set))
		{
			set = new ClsAiTuneSet();
			aiTuneDic_.Add(charID, set);
		}
		return set;
	}
}
