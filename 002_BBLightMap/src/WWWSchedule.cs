using UnityEngine;
using System.Collections;

// This Class Only Use For AssetBundle by WWW Class
public static class WWWSchedule
{
	/// <summary>
	/// Holds only the latest load, null when it failed. Each call overwrites it, so callers read it
	/// right after their own load.
	/// </summary>
	private static AssetBundle bundle_;
	public static AssetBundle Bundle
	{
		get{ return bundle_; }
	}

	public static IEnumerator LoadBundle(string name)
	{
		BBDebug.Log("Object Name : " + name);
		var loadPath = ((TextAsset)Resources.Load("Settings/AssetBundleFolder")).text.Trim();
		var filePath = loadPath + name + ".unity3d";
		BBDebug.Log("Full Path : " + filePath);

		using (WWW www = new WWW("file://" + filePath))
		{
			// Wait for download to complete
			yield return www;
			
			bundle_ = null;
			if(www.error != null)
			{
				// download error processing: logged, and the caller's queue goes on
				BBDebug.LogError("WWW download had an error:" + www.error);
				yield break;
			}
			
			// asset set
			bundle_ = www.assetBundle;
		}	
	}
}
