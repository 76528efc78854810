using UnityEngine;

namespace BBAssetBundle
{
	// assetboundle시스템 외부로 callback을 줄 필요가 있을 때.
	public delegate void CallbackLoaded(Object obj);
}
