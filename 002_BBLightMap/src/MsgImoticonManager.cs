using UnityEngine;

/// <summary>Shows one battle message emoticon at a time: imoticons holds one object per Type.</summary>
public class MsgImoticonManager : MonoSingleton_Scene<MsgImoticonManager>
{
	public enum Type
	{
		OwnerRage_Phase1,
		OwnerRage_Phase2,
		OwnerRage_Phase3,
		OwnerRage_Berserk,
		EnemyRageWarn_phase1,
		EnemyRageWarn_phase2,
		EnemyRageWarn_phase3,
		EnemyRageWarn_Berserk,
	}

	[SerializeField] GameObject[] imoticons;

	GameObject last_;

	public void OnImoticon(Type type)
	{
		if (last_ != null) last_.SetActive(false);
		last_ = (int)type < imoticons.Length ? imoticons[(int)type] : null;
		if (last_ == null) return;
		// Off then on, so it plays again.
		last_.SetActive(false);
		last_.SetActive(true);
	}
}
