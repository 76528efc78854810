/*
 * Scene singleton that survives scene loads. It instantiates prefabs ahead of time as inactive
 * pooled copies keyed by resource path, then lends them out and takes them back. Setup fills the
 * pool from the listed prefab paths and every asset under the listed folders, and AccquireGo runs
 * it on first use. AccquireGo detaches a copy, activates it and records it as acquired. ReleaseGo
 * returns a copy to the list named by its GameObject name, so that name must stay equal to its
 * key. Objects carrying an APreLoaderRearranger are notified on each hand-out and return.
 */
using UnityEngine;
using System.Collections.Generic;

public class ResourcePreLoader : MonoSingleton_Scene<ResourcePreLoader> {

	#region Members
	[SerializeField]
	private List<string> prefabs;
	[SerializeField]
	private List<string> path;

	#endregion
	public override void OnAwake()
	{
        DontDestroyOnLoad(gameObject);
		setup_done = false;
	}

	/// <summary>
	/// The key is the resource path; each list holds inactive copies parented under this object.
	/// </summary>
	private Dictionary<string, List<GameObject> > pool = new Dictionary<string, List<GameObject>>();
	private List<GameObject> accquired_ = new List<GameObject>();

	private bool setup_done;
	public void Setup()
	{
		foreach(string pf in prefabs)
		{
			var prefab = (GameObject)(Resources.Load(pf));
			var go = RegisterGo(prefab, pf);
			if(go != null)
				go.SetActive(false);
		}
		foreach(string dir in path)
		{
			var objs = Resources.LoadAll(dir);
			foreach(Object obj in objs)
			{
				// Folder entries are keyed dir/name, so an asset Spark under FX is stored as
				// FX/Spark.
				var go = RegisterGo((GameObject)obj, dir + "/" + obj.name);
				go.SetActive(false);
			}
		}
		setup_done = true;
	}

	GameObject RegisterGo(GameObject prefab, string key)
	{
		if(prefab != null)
		{
			Debug.Log("Preload : " + prefab.name);
			var go = GameObject.Instantiate(prefab) as GameObject;
			// Renaming the copy to its key is what lets ReleaseGo find the right pool list later.
			go.name = key;
			go.transform.parent = transform;
            go.transform.localPosition = Vector3.zero;
            go.transform.localRotation = Quaternion.identity; 


			if(!pool.ContainsKey(key))
				pool.Add(key, new List<GameObject>());
			pool[key].Add(go);
			return go;
		}
		return null;
	}

	public GameObject AccquireGo(string key, bool includeRegister = false)
	{
		if(!setup_done)
			Setup();

        Debug.Log("ResourcePreLoader AccquireGo : " + key);
		GameObject returning;
		// An empty or missing list is refilled only when includeRegister is true, by loading and
		// instantiating one more copy. Otherwise the call logs and returns null.
		if(!pool.ContainsKey(key) || pool[key].Count == 0)
		{
			if(!includeRegister)
			{
				Debug.LogWarning("ResourcePreLoader AccquireGo has no prefab: " + key);
				return null;
			}
			var prefab = (GameObject)(Resources.Load(key));
			if(prefab == null) Debug.LogError("[ResourcePreLoader] AccquireGo prefab is Null : " + key);
			returning = RegisterGo(prefab, key);
			if(returning == null)
				return null;
		}
		else
		{
			 returning = pool[key][0];
		}

		// The copy leaves the pool before activation, so it is not handed out again until
		// ReleaseGo puts it back.
		pool[key].Remove(returning);
		returning.transform.parent = null;

		APreLoaderRearranger rearrange = returning.GetComponent<APreLoaderRearranger>();
		if(rearrange != null)
		{
			rearrange.OnAccquired();
		}

		accquired_.Add(returning);
		returning.SetActive(true);
		return returning;
	}

	public void ReleaseGo(GameObject go)
	{
		Debug.Log("ResourcePreLoader ReleaseGo : " + go.name);
		if(!accquired_.Contains(go))
		{
			Debug.LogWarning("ResourcePreLoader ReleaseGo : " + go.name + " is Accquired???");
			return;
		}
		accquired_.Remove(go);
		// This lookup relies on the name set at registration; a copy renamed since then would not
		// find its list.
		pool[go.name].Add(go);
		
		APreLoaderRearranger rearrange = go.GetComponent<APreLoaderRearranger>();
		if(rearrange != null)
		{
			rearrange.OnReleased();
		}

		go.SetActive(false);
		// A copy already parented here gets a warning and keeps its transform; any other copy is
		// moved back under this object and reset to local origin.
		if(go.transform.parent == this.transform)
		{
			Debug.LogWarning("Fucking already released!!!");
			return;
		}
		
		go.transform.parent = transform;
		go.transform.localPosition = Vector3.zero;
		go.transform.localRotation = Quaternion.identity;
	}

}
