/*
 * Sends the reset request that matches its configured type: top exp, gold or ruby value, or gained
 * stone value. This happens when OnDo is called and again whenever the object is disabled; other
 * types send nothing.
 */
using UnityEngine;

public class InitNewInfoValueSender : MonoBehaviour {

	[SerializeField]
	private NewInfoType type;

	public void OnDo()
	{
		switch(type)
		{
		case NewInfoType.Exp :
			M3_InteralPacketProvider.instance.OnInitTopExpValue();
			break;
		case NewInfoType.Gold :
			M3_InteralPacketProvider.instance.OnInitTopGoldValue();
			break;
		case NewInfoType.Ruby :
			M3_InteralPacketProvider.instance.OnInitTopRubyValue();
			break;
		case NewInfoType.Stone :
			M3_InteralPacketProvider.instance.OnInitGainStoneValue();
			break;
		}
	}

	void OnDisable()
	{
		OnDo();
	}
}
