/*
 * Lazily created singleton that loads game assets two ways: asset bundles queued by name and
 * fetched one at a time, and direct Resources.Load paths built from data-table names. LoadAsset
 * only enqueues. Update dequeues one name per frame while nothing is loading, starts a coroutine
 * through WWWSchedule and stores the result in a static name-to-bundle dictionary. The character,
 * monster and weapon loaders read that dictionary when Define.BundleMode is set and use Resources
 * otherwise. Layouts and model prefabs come from the ResourcePreLoader pool instead. Destroying
 * the component stops loading and unloads every bundle.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using BBDataTable;

public class ResourceMgr : MonoBehaviour 
{
	private static ResourceMgr instance_ = null;
	/// <summary>
	/// The first read builds a GameObject named ResourceMgr and attaches this component. Once that
	/// object is destroyed, Unity's null comparison makes the next read create a new one.
	/// </summary>
	public static ResourceMgr instance
	{
		get{
			if( instance_ == null ) {
				var go = new GameObject("ResourceMgr");
				instance_ = go.AddComponent<ResourceMgr>();
			}
			return instance_;
		}
	}
	
	/// <summary>
	/// These three are static, so the bundle dictionary, the queue and the loading flag are shared
	/// by every ResourceMgr and outlive any single instance.
	/// </summary>
	private static Dictionary<string, AssetBundle> assetDic = new Dictionary<string, AssetBundle>();
	private static Queue<Bundle> bundleQue = new Queue<Bundle>();
	/// <summary>
	/// True while a LoadBundle coroutine runs, which keeps Update from starting a second download
	/// at the same time.
	/// </summary>
	private static bool nowLoading = false;
	private class Bundle
	{
		public string name = string.Empty; 
		public Bundle(string name) 
		{ 
			this.name = name; 
		}
	}
	/// <summary>
	/// Selects the model prefab suffix in LoadCharacter; PVP_HOST and PVP_CLIENT share the Btn2
	/// suffix.
	/// </summary>
	public enum GameMode
	{
		Btn6 = 0,
		Btn2,
		PVP_AUTO,
		PVP_HOST,
		PVP_CLIENT,
	}

	/// <summary>
	/// Coroutines stop before the flag clears and the bundles unload, so a load in flight cannot
	/// add to the dictionary after it is emptied. Names still queued are dropped.
	/// </summary>
	void OnDestroy()
	{
		StopAllCoroutines();
		nowLoading = false;
		ReleaseAllBundle();
		bundleQue.Clear();
	}
	// Load Check
	public bool IsLoadedAllAsset()
	{
		// True only when the queue is empty and no download is running. A failed load also ends in
		// true, since the flag clears whether or not a bundle arrived.
		return (bundleQue.Count == 0 && !nowLoading) ? true : false;
	}
	private bool IsLoadedAsset(string name)
	{
		return assetDic.ContainsKey(name) ? true : false;
	}
	// Update
	// Load New AssetBundle
	void Update()
	{
		// At most one download starts per frame, and only when none is in flight. A name already
		// in the dictionary is dequeued and skipped, so a duplicate request costs one frame and no
		// load.
		if (!nowLoading && bundleQue.Count > 0)
		{
			var bd = bundleQue.Dequeue();
			
			if(!IsLoadedAsset(bd.name)) 
			{
				nowLoading = true;
				StartCoroutine(LoadBundle(bd.name));
			}
		}
	}
	IEnumerator LoadBundle(string name)
	{
		// Waits for the download, then reads the shared WWWSchedule result before any other load
		// can start. A failed load adds nothing to the dictionary.
		yield return StartCoroutine(WWWSchedule.LoadBundle(name));

		if(WWWSchedule.Bundle != null)
			assetDic.Add(name, WWWSchedule.Bundle);
		nowLoading = false;
	}

	/// <summary>
	/// Only queues the name; the bundle arrives on later frames through Update, so poll
	/// IsLoadedAllAsset before reading it.
	/// </summary>
	public void LoadAsset(string bundleName)
	{
		var bundle = new Bundle(bundleName);
		bundleQue.Enqueue(bundle);
	}

	/// <summary>
	/// Queues three names plus one per monster ID, so the queue grows by MonsterIDs.Length + 3.
	/// Repeated names are skipped by Update once the first has loaded.
	/// </summary>
	public void LoadAsset(GameInformation info)
	{
		// Level Prefabs
		string mapName = string.Empty;
		LoadAsset(mapName);
		
		// Object Static
		string objName = string.Empty;
		LoadAsset(objName);
		
		// Object Effect
		string effName = string.Empty;
		LoadAsset(effName);

		string[] monName = new string[info.MonsterIDs.Length];
		for (int i = 0; i < monName.Length; i++)
		{
			monName[i] = string.Empty;
			LoadAsset(monName[i]);
		}
	}

	/// <summary>
	/// Returns null when no prefab exists at the mission's path, e.g. Tutorial_3 for mission 3.
	/// Otherwise it instantiates the prefab and returns its TutorialManager, which is null if the
	/// prefab has none.
	/// </summary>
	public BBTutorial.TutorialManager LoadTutorial( int missionId)
	{
		var obj = Resources.Load("TutorialManagerPrefabs/Tutorial_" + missionId);
		if( obj == null )
			return null;
		return ((GameObject)GameObject.Instantiate(obj)).GetComponent<BBTutorial.TutorialManager>();
	}

	/// <summary>
	/// Holds only the most recent layout so ReleaseLayout can hand it back; a second LoadLayout
	/// before release overwrites the reference.
	/// </summary>
	private GameObject layout_accquired;

	/// <summary>
	/// Takes a layout from the ResourcePreLoader pool by character name, falls back to
	/// Layout_Default when the pool has none, and moves the layout to 1000 units on the y axis.
	/// </summary>
	public Object LoadLayout(uint id)
	{
		var layout_path = "UI/Layouts/Layout_" + DataTablePublisher.Instance.GetCharacterName(id);
		Debug.Log("LoadLayout : " + layout_path + " " + id);
		layout_accquired = MonoSingleton_Scene<ResourcePreLoader>.instance.AccquireGo(layout_path);
		if(layout_accquired == null)
			layout_accquired = MonoSingleton_Scene<ResourcePreLoader>.instance.AccquireGo("UI/Layouts/Layout_Default");
		layout_accquired.transform.position = Vector3.up * 1000f;
		return layout_accquired;
	}
	/// <summary>
	/// Returns the last acquired layout to the pool, where ReleaseGo files it under its GameObject
	/// name, the key RegisterGo gave it.
	/// </summary>
	public void ReleaseLayout()
	{
		MonoSingleton_Scene<ResourcePreLoader>.instance.ReleaseGo(layout_accquired);
	}

	/// <summary>
	/// Bundle mode clones the mainAsset of the bundle stored under the name; otherwise the prefab
	/// loads from UI/Character. Either way a missing asset gives null.
	/// </summary>
	public Object LoadUICharacter(uint id)
	{		
		var cName = DataTablePublisher.Instance.GetItemName(id) + "_UI";
		
		if(Define.BundleMode)
		{
			if(assetDic.ContainsKey(cName))
			{
				return Instantiate(assetDic[cName].mainAsset);
			}
		}
		else
		{
			var prefab = Resources.Load("UI/Character/" + cName);
			if(prefab != null)
			{
				return Instantiate(prefab);
			}
		}
		
		return null;
	}

	public Object LoadLobby()
	{
		return Instantiate(Resources.Load("UI/Lobby_Root"));
	}

	/// <summary>
	/// Tries the owner-specific controller first,
	/// AnimControllers/&lt;code&gt;_OverrCon_&lt;owner_code&gt;, then the generic
	/// AnimControllers/&lt;code&gt;_OverrCon.
	/// </summary>
	public Object LoadOverrCon(uint id, string owner_code)
	{
		Debug.Log("LoadOverrCon " + id);
		string ovr_name = DataTablePublisher.Instance.GetCharacterCode(id);
		ovr_name += "_OverrCon";
		ovr_name = "AnimControllers/" + ovr_name;

		var path= ovr_name + "_" + owner_code;
		var prefab = Resources.Load(path);
		if(prefab == null)
		{	
			prefab = Resources.Load(ovr_name);
		}
		return Instantiate(prefab);
	}

	/// <summary>
	/// Id 0 selects Default_SoundBucket without a table lookup, and any other id uses that
	/// character's code. A missing prefab returns null instead of being instantiated.
	/// </summary>
	public Object LoadCharSoundBucket(uint id)
	{
		string bucket_name;
		if(id == 0)
			bucket_name = "CharSoundBuckets/" +"Default_SoundBucket";
		else
		{
			bucket_name = DataTablePublisher.Instance.GetCharacterCode(id);
			bucket_name += "_SoundBucket";
			bucket_name = "CharSoundBuckets/" + bucket_name;
		}

		var prefab = Resources.Load(bucket_name);
		if(prefab == null)
		{
			return null;
		}
		return Instantiate(prefab);
	}

	// Prefabs
	public Object LoadCharacter(uint id, GameMode mode)
	{
		// The mode picks a suffix, so an item named Knight in PVP_AUTO becomes
		// ModelPrefabs/Knight_pvp_auto. Passing true lets the preloader load and register the
		// prefab when its pool list is empty.
		var strReal = string.Empty;
		switch(mode)
		{
			case GameMode.Btn2 : strReal = "_btn2"; break;
			case GameMode.Btn6 : strReal = "_btn6"; break;
			case GameMode.PVP_AUTO: strReal = "_pvp_auto"; break;
			case GameMode.PVP_HOST: strReal = "_btn2"; break;
			case GameMode.PVP_CLIENT: strReal = "_btn2"; break;
		}
		var cName = DataTablePublisher.Instance.GetItemName(id);
		
		cName += strReal;
		cName = "ModelPrefabs/" + cName;
		return MonoSingleton_Scene<ResourcePreLoader>.instance.AccquireGo(cName, true);
	}

	/// <summary>
	/// usePlayer chooses the _AI variant, otherwise _Mon. In bundle mode a name not yet loaded
	/// gives null; outside it, the Resources.Load result is instantiated directly.
	/// </summary>
	public Object LoadPVPCharacter(uint id, bool usePlayer)
	{
		var cName = DataTablePublisher.Instance.GetItemName(id);
		if( usePlayer )	cName += "_AI";
		else		 	cName += "_Mon";

		if(Define.BundleMode)
		{
			if(assetDic.ContainsKey(cName))
			{
				return Instantiate(assetDic[cName].mainAsset);
			}
		}
		else
		{
			return Instantiate(Resources.Load(cName));
		}

		return null;
	}

	/// <summary>
	/// Same lookup as LoadPVPCharacter, but keyed by monster code and always using the _Mon suffix.
	/// </summary>
	public Object LoadMonster(string code)
	{
		var cName = DataTablePublisher.Instance.GetMonsterName(code);
		cName += "_Mon";
		
		if(Define.BundleMode)
		{
			if(assetDic.ContainsKey(cName))
			{
				return Instantiate(assetDic[cName].mainAsset);
			}
		}
		else
		{
			return Instantiate(Resources.Load(cName));
		}
		
		return null;
	}

	/// <summary>
	/// UI variant of LoadMonster: it appends _UI and, outside bundle mode, loads from UI/Character.
	/// </summary>
	public Object LoadUIMonster(string code)
	{
		var cName = DataTablePublisher.Instance.GetMonsterName(code);
		cName += "_UI";
		if(Define.BundleMode)
		{
			if(assetDic.ContainsKey(cName))
			{
				return Instantiate(assetDic[cName].mainAsset);
			}
		}
		else
		{
			return Instantiate(Resources.Load("UI/Character/" + cName));
		}
		return null;
	}

	/// <summary>
	/// The bundle branch fetches a named child from the bundle's main GameObject, and the Resources
	/// branch loads Weapon/&lt;item code&gt;. With instantiated false, the prefab or child itself
	/// is returned rather than a copy.
	/// </summary>
	public GameObject LoadWeapon(uint id, bool instantiated = true)
	{
		if(Define.BundleMode)
		{
			var               bName = string.Empty;
			var               pName = string.Empty;
			if(assetDic.ContainsKey(bName))
			{
				GameObject   go = assetDic[bName].mainAsset as GameObject;
				Transform child = go.transform.Find(pName);
				if(instantiated)
					return (GameObject.Instantiate(child.gameObject) as GameObject);
				else
					return child.gameObject;
			}
		}
		else
		{
			var wpnCode = DataTablePublisher.Instance.GetItemCode(id);
			// The path is built in three StringPooler steps: Init with the folder, Append the
			// code, then ToPoolString. The same pattern builds every Resources path below.
			StringPooler.Init("Weapon/");
			StringPooler.Append(wpnCode);
			var obj = Resources.Load(StringPooler.ToPoolString());
			if(obj != null)
			{
				if(instantiated)
				{
					return Instantiate(obj) as GameObject;
				}
				else
				{
					return obj as GameObject;
				}
			}
		}
		
		return null;
	}

	public Object LoadShield(string shieldName)
	{
		StringPooler.Init("Shield/");
		StringPooler.Append(shieldName);
		return Instantiate(Resources.Load(StringPooler.ToPoolString()));
	}

	/// <summary>
	/// Reads only from the bundle dictionary regardless of Define.BundleMode, returning a clone of
	/// the named child or null.
	/// </summary>
	public Object LoadArmor(uint id)
	{
		var bName = string.Empty;
		var pName = string.Empty;
		if(assetDic.ContainsKey(bName))
		{
			GameObject go = assetDic[bName].mainAsset as GameObject;
			Transform child = go.transform.Find(pName);
			return (GameObject.Instantiate(child.gameObject) as GameObject);
		}
		
		return null;
	}
	
	/// <summary>
	/// Returns the loaded asset itself, not a copy, or null when the path holds nothing.
	/// </summary>
	public Object LoadWeaponUITex(string str, bool instantiated = true)
	{
		StringPooler.Init("UI/M3_UI/Weapon/");
		StringPooler.Append(str);
		Object obj = Resources.Load(StringPooler.ToPoolString());
		
		if(obj != null)
		{
			return obj;
		}
		return null;
	}

	/// <summary>
	/// Mirrors LoadWeapon, except that the Resources branch loads Enchant/&lt;item code&gt;_Enchant
	/// for the given index.
	/// </summary>
	public GameObject LoadEnchantWeapon(uint index, bool instantiated = true)
	{
		if(Define.BundleMode)
		{
			var bName = string.Empty;
			var pName = string.Empty;
			if(assetDic.ContainsKey(bName))
			{
				GameObject   go = assetDic[bName].mainAsset as GameObject;
				Transform child = go.transform.Find(pName);
				if(instantiated)
					return (GameObject.Instantiate(child.gameObject) as GameObject);
				else
					return child.gameObject;
			}
		}
		else
		{
			var wpnCode = DataTablePublisher.Instance.GetItemCode(index);
			StringPooler.Init("Enchant/");
			StringPooler.Append(wpnCode);
			StringPooler.Append("_Enchant");
			var obj = Resources.Load(StringPooler.ToPoolString());
			if(obj != null)
			{
				if(instantiated)
				{
					return Instantiate(obj) as GameObject;
				}
				else
				{
					return obj as GameObject;
				}
			}
		}
		
		return null;
	}

	/// <summary>
	/// Builds UI/Weapon/&lt;str&gt;_Toughen and returns a clone, or null when the prefab is
	/// missing.
	/// </summary>
	public GameObject LoadToughenWeapon(string str)
	{
		StringPooler.Init("UI/Weapon/");
		StringPooler.Append(str);		
		StringPooler.Append("_Toughen");
		
		Object obj = Resources.Load(StringPooler.ToPoolString());
		if(obj != null)
		{
			return Instantiate(obj) as GameObject;
		}
		return null;
	}

	/// <summary>
	/// The icon and image loaders from here down return the asset without cloning, so the result is
	/// shared; a missing path yields null.
	/// </summary>
	public Object LoadItemIcon(uint id)
	{
		StringPooler.Init("ItemIcon/");
		StringPooler.Append(DataTablePublisher.Instance.GetItemName(id));
		StringPooler.Append("_icon");
		return Resources.Load(StringPooler.ToPoolString());
	}

	public Object LoadSkillIcon(uint id)
	{
		StringPooler.Init("SkillIcon/");
		StringPooler.Append(DataTablePublisher.Instance.GetItemName(id));
		StringPooler.Append("_icon");
		return Resources.Load(StringPooler.ToPoolString());
	}

	public Object LoadSkillIcon(string name)
	{
		StringPooler.Init("SkillIcon/");
		StringPooler.Append(name);
		StringPooler.Append("_icon");
		return Resources.Load(StringPooler.ToPoolString());
	}

	public Object LoadCompeteImage(string name)
	{
		StringPooler.Init("CompeteImg/");
		StringPooler.Append(name);
		return Resources.Load(StringPooler.ToPoolString());
	}

	public Object LoadMapBackImage(uint id)
	{
		StringPooler.Init("Map/");
		StringPooler.Append(DataTablePublisher.Instance.GetMapName(id));
		StringPooler.Append("_back");
		return Resources.Load(StringPooler.ToPoolString());
	}

	public Object LoadPhoto(string name)
	{
		StringPooler.Init("Photo/");
		StringPooler.Append(name);
		StringPooler.Append("_icon");
		return Resources.Load(StringPooler.ToPoolString());
	}

	public Object LoadFaceIcon(string name)
	{
		StringPooler.Init("FaceIcon/");
		StringPooler.Append(name);
		StringPooler.Append("_face");
		return Resources.Load(StringPooler.ToPoolString());
	}

	public Object LoadCharacterCardPhoto(string name)
	{
		StringPooler.Init("FaceIcon/M3_Face/");
		StringPooler.Append(name);
		
		return Resources.Load(StringPooler.ToPoolString());
	}

	public Object LoadMapPhoto(string name)
	{
		StringPooler.Init("UI/Map/");
		StringPooler.Append(name);
		return Resources.Load(StringPooler.ToPoolString());
	}

	/// <summary>
	/// The grade's enum name is part of the path, so renaming an eItemGrade member changes which
	/// frame is loaded.
	/// </summary>
	public Object LoadSkillFrame(eItemGrade skillGrade)
	{
		StringPooler.Init("SkillCardFrame/SkillCard_");
		StringPooler.Append(skillGrade.ToString());
		StringPooler.Append("_frame");
		return Resources.Load(StringPooler.ToPoolString());
	}

	/// <summary>
	/// Looks for name(owner_code) first, e.g. Card(K1) for owner K1, then falls back to the plain
	/// name.
	/// </summary>
	public Object LoadSkillCardImg(string name, string owner_code = "")
	{
		StringPooler.Init("UI/SkillCard/");
		StringPooler.Append(name);
		StringPooler.Append("(");
		StringPooler.Append(owner_code);
		StringPooler.Append(")");
		Object res = Resources.Load(StringPooler.ToPoolString());
		if(res == null)
		{
			StringPooler.Init("UI/SkillCard/");
			StringPooler.Append(name);
			res = Resources.Load(StringPooler.ToPoolString());
		}
		return res;
	}

	// Release AssetBundle
	public void ReleaseBundle(string name)
	{
		// Unloads the main asset, then the bundle with false, which leaves objects already created
		// from it in place. An unknown name does nothing.
		if (assetDic.ContainsKey(name))
		{
			var bundle = assetDic[name];
			Resources.UnloadAsset(bundle.mainAsset);
			bundle.Unload(false);
			
			bundle = null;
			
			assetDic.Remove (name);
		}
	}
	/// <summary>
	/// Unload(true) also destroys the objects loaded from each bundle; UnloadUnusedAssets then
	/// frees Resources assets that nothing references.
	/// </summary>
	public void ReleaseAllBundle()
	{
		foreach(var asset in assetDic.Values)
			asset.Unload (true);
		
		assetDic.Clear ();

		Resources.UnloadUnusedAssets();
	}
}
