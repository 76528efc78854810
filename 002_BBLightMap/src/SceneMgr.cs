/*
 * Lazily created singleton that queues asset bundles by path and loads them one per frame through
 * WWWSchedule into a static path-to-bundle dictionary. It uses the same scheme as ResourceMgr, but
 * with its own queue and dictionary. LoadBundle only enqueues, and IsLoadedAllScene turns true
 * once the queue is empty and no download runs. LoadScene adds a level to the current scene by
 * name. Destroying the component stops loading and unloads every stored bundle.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SceneMgr : MonoBehaviour 
{
	private static SceneMgr instance_ = null;
	public static SceneMgr instance
	{
		get{
			if( instance_ == null ) {
				var go = new GameObject("SceneMgr");
				instance_ = go.AddComponent<SceneMgr>();
			}
			return instance_;
		}
	}
	
	private static Dictionary<string, AssetBundle> assetDic = new Dictionary<string, AssetBundle>();
	private static Queue<Bundle> bundleQue = new Queue<Bundle>();
	private static bool nowLoading = false;
	private class Bundle
	{
		public string path = string.Empty; 
		public Bundle(string path) 
		{ 
			this.path = path; 
		}
	}
	
	void OnDestroy()
	{
		StopAllCoroutines();
		nowLoading = false;
		ReleaseAllScene();
		bundleQue.Clear();
	}
	// Load Check
	public bool IsLoadedAllScene()
	{
		return (bundleQue.Count == 0 && !nowLoading) ? true : false;
	}
	private bool IsLoadedScene(string name)
	{
		return assetDic.ContainsKey(name) ? true : false;
	}
	// Update
	// Load New AssetBundle
	void Update()
	{
		// Paths already in the dictionary are dequeued and skipped, so a repeated LoadBundle does
		// not download twice.
		if (!nowLoading && bundleQue.Count > 0)
		{
			var bd = bundleQue.Dequeue();

			if(!IsLoadedScene(bd.path)) 
			{
				nowLoading = true;
				StartCoroutine(LoadSceneBundle(bd.path));
			}
		}
	}
	IEnumerator LoadSceneBundle(string name)
	{
		yield return StartCoroutine(WWWSchedule.LoadBundle(name));
		
		if(WWWSchedule.Bundle != null)
			assetDic.Add(name, WWWSchedule.Bundle);
		nowLoading = false;
	}
	
	// load only one time
	public void LoadBundle(string name)
	{
		var bundle = new Bundle(name);
		bundleQue.Enqueue(bundle);
	}
	// Load Scene
	public void LoadScene(int id)
	{
		var sceneName = string.Empty;
		
		// LoadLevelAdditive keeps the objects already in the scene and adds the level's objects
		// alongside them.
		Application.LoadLevelAdditive (sceneName);
	}
	
	// Release AssetBundle
	public void ReleaseScene(string name)
	{
		if (assetDic.ContainsKey(name))
		{
			var bundle = assetDic[name];
			Resources.UnloadAsset (bundle.mainAsset);
			bundle.Unload(false);
			
			bundle = null;
			
			assetDic.Remove (name);
		}
	}
	public void ReleaseAllScene()
	{
		foreach(var asset in assetDic.Values)
			asset.Unload(true);
		
		assetDic.Clear ();
		
		Resources.UnloadUnusedAssets();
	}
}
