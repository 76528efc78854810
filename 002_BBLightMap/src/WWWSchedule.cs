using UnityEngine;
using System.Collections;

// This Class Only Use For AssetBundle by WWW Class
public static class WWWSchedule
{
	/// <summary>
	/// Holds only the latest successful load. Each call overwrites it, so callers read it right
	/// after their own load.
	/// </summary>
	private static AssetBundle bundle_;
	public static AssetBundle Bundle
	{
		get{ return bundle_; }
	}

	public static IEnumerator LoadBundle(string name)
	{
		BBDebug.Log("Object Name : " + name);
		var loadPath = "/storage/emulated/0/AssetBundle/";
		var filePath = loadPath + name + ".unity3d";
		BBDebug.Log("Full Path : " + filePath);

		using (WWW www = new WWW("file://" + filePath))
		{
			// Wait for download to complete
			yield return www;
			
			if(www.error != null)
			{
				// download error processing
				throw new System.Exception("WWW download had an error:" + www.error);
			}
			
			// asset set
			bundle_ = www.assetBundle;
		}	
	}
}
