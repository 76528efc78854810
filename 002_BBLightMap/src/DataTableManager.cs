/*
 * Loads CSV text assets from Resources into named tables once, then serves them by name.
 * LoadDataTable fills single-key tables from the configs and csv folders plus the game mode file,
 * and two-key tables from csv2. It then copies per-character AI tuning values from AiTune_Table
 * into CONSTS, and only after that sets IsInitialized. Table lookups by name throw for unknown
 * names instead of returning null. Every table is released when the component is destroyed.
 */
using System.Collections.Generic;

using System.IO;
using UnityEngine;

using BBAssetBundle;

public class DataTableManager : MonoBehaviour {
	
	[SerializeField]
	private int[]									tourneyTalble_R;
	[SerializeField]
	private int[]									tourneyTalble_H;
	
	private Dictionary<string, CTable>				_tableDic		= new Dictionary<string, CTable>();

	private Dictionary<string, CTwoKeyTable>		_twoKeyTableDic	= new Dictionary<string, CTwoKeyTable>();
	
	private bool									init_			= false;
	public bool IsInitialized
	{
		get
		{
			return init_;
		}
	}
	public void LoadDataTable()
	{
		Object[]		assets = Resources.LoadAll("Data/configs");
		foreach( Object asset in assets )
		{
			TextAsset	textAsset	= asset as TextAsset;
			// Keys drop any "(Clone)" suffix, and names must be unique across configs, csv and the
			// game mode file, since Dictionary.Add throws on a repeat; this also rules out a
			// second call.
			_tableDic.Add(textAsset.name.Replace("(Clone)", string.Empty), new CTable(textAsset.text));
		}

		assets = Resources.LoadAll("Data/csv");
		foreach( Object asset in assets )
		{
			TextAsset	textAsset	= asset as TextAsset;
			_tableDic.Add(textAsset.name.Replace("(Clone)", string.Empty), new CTable(textAsset.text));
		}
		
		assets = Resources.LoadAll("Data/csv2");
		foreach( Object asset in assets )
		{
			TextAsset	textAsset	= asset as TextAsset;
			_twoKeyTableDic.Add(textAsset.name.Replace("(Clone)", string.Empty), new CTwoKeyTable(textAsset.text));
		}

		TextAsset ta_gamemode = Resources.Load("GameMode/GameMode") as TextAsset;
		_tableDic.Add(ta_gamemode.name.Replace("(Clone)", string.Empty), new CTable(ta_gamemode.text));

		// Configure per-character AI reaction tuning
		CTable aiTune = GetTable("AiTune_Table");
		CColumn[] cols = aiTune.GetColumnList();
		for (int i=0; i<cols.Length; i++)
		{
			float val=0;
			int charID = -1;
			// Rows whose charid is not an integer are skipped; a missing or unparsable column
			// leaves that tuning default unchanged, because GetCell returns null and TryParse then
			// fails.
			if (int.TryParse(cols[i].GetCell("charid", false), out charID))
			{
				CONSTS.ClsAiTuneSet tune = CONSTS.GetAiTuneWriter(charID);
				if (float.TryParse (cols[i].GetCell("MinSiteRatio", false), out val)) tune.Default_MinSiteRatio = val;
				if (float.TryParse (cols[i].GetCell("MaxSiteRatio", false), out val)) tune.Default_MaxSiteRatio = val;
				if (float.TryParse (cols[i].GetCell("MinSmartRatio", false), out val)) tune.Default_MinSmartRatio = val;
				if (float.TryParse (cols[i].GetCell("MaxSmartRatio", false), out val)) tune.Default_MaxSmartRatio = val;
				if (float.TryParse (cols[i].GetCell("MaxFocusRatio", false), out val)) tune.Default_MaxFocusRatio = val;
				if (float.TryParse (cols[i].GetCell("StartAggressiveRatio", false), out val)) tune.Default_StartAggressiveRatio = val;
				if (float.TryParse (cols[i].GetCell("MinAggressiveRatio", false), out val)) tune.Default_MinAggressiveRatio = val;
				if (float.TryParse (cols[i].GetCell("MaxAggressiveRatio", false), out val)) tune.Default_MaxAggressiveRatio = val;
				if (float.TryParse (cols[i].GetCell("MinBaseReactionTime", false), out val)) tune.Default_MinBaseReactionTime = val;
				if (float.TryParse (cols[i].GetCell("MaxBaseReactionTime", false), out val)) tune.Default_MaxBaseReactionTime = val;
				if (float.TryParse (cols[i].GetCell("MinReactionTimeRange", false), out val)) tune.Default_MinReactionTimeRange = val;
				if (float.TryParse (cols[i].GetCell("MaxReactionTimeRange", false), out val)) tune.Default_MaxReactionTimeRange = val;
			}
		}
		
		// Set last, so IsInitialized stays false if any load step threw.
		init_ = true;
	}
	
	/// <summary>
	/// An idx of 0 reads the R array, 1 reads the H array, and any other value falls back to R; an
	/// idx2 outside the array throws.
	/// </summary>
	public int GetTourneyTable(int idx,int idx2)
	{
		if(idx==0)
		{
			return tourneyTalble_R[idx2];
		}
		else if(idx==1)
		{
			return tourneyTalble_H[idx2];
		}
		else
		{
			return tourneyTalble_R[idx2];
		}
	}
	
	public CTable	GetTable	( string tableName	)
	{
		// Uses the indexer, so an unknown name throws KeyNotFoundException.
		return _tableDic[ tableName ];
	}
	
	public CTwoKeyTable GetTwoKeyTable	( string tableName )
	{
		return _twoKeyTableDic[ tableName ];
	}
	
	void OnDestroy()
	{
		Release();
	}
	
	private void Release()
	{
		foreach(string key in _tableDic.Keys)
		{
			_tableDic[ key ].Release();
		}
		_tableDic.Clear();
		
		foreach(string key in _twoKeyTableDic.Keys)
		{
			_twoKeyTableDic[ key ].Release();
		}
		_twoKeyTableDic.Clear();
	}
	
	/// <summary>
	/// Lists the *.csv files directly inside the folder whose path is built by StringPooler Init,
	/// Append and then ToPoolString from PatchHandler.DataPath and folderName.
	/// </summary>
	private string[] GetFileList( string folderName	)
	{
		StringPooler.Init(PatchHandler.DataPath);
		StringPooler.Append( folderName );
		return Directory.GetFiles( StringPooler.ToPoolString(), "*.csv");
	}
}
