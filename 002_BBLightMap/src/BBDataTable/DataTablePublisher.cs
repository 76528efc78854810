/*
 * Turns typed lookups into cell reads on the loaded data tables. Every public getter names a
 * table, turns its key into the row key (numbers through ToString) and goes through Cell, whose
 * text UInt and Float then parse. A missing row, a null key or an unparsable cell therefore ends
 * as null or 0. The Manager property finds or makes the DataTableManager on first use and asks it
 * to load whenever IsInitialized is false, so callers need no setup step first.
 */
using System.Collections.Generic;
using UnityEngine;

namespace BBDataTable
{
	/// <summary>
	/// Answers the scripts' data lookups from the tables DataTableManager loaded. The scene's
	/// DataTableManager is used (one is made when the scene has none) and its tables are loaded once,
	/// before the first lookup. A key that is not in its table gives null for text, 0 for numbers.
	/// </summary>
	public class DataTablePublisher
	{
		private static DataTablePublisher	instance_;
		/// <summary>
		/// Made on first access and reused afterwards; the class holds no other static state.
		/// </summary>
		public static DataTablePublisher Instance
		{
			get
			{
				if(instance_ == null)
				{
					instance_ = new DataTablePublisher();
				}
				return instance_;
			}
		}

		private DataTableManager			manager_;

		private DataTableManager Manager
		{
			get
			{
				if(manager_ == null)
				{
					// Only the first manager found is used. When there is none, a new object is
					// made and marked DontDestroyOnLoad, so it outlives scene loads and later
					// calls keep reaching it through manager_.
					DataTableManager[] found = Object.FindObjectsOfType<DataTableManager>();
					if(found.Length > 0)
					{
						manager_ = found[0];
					}
					else
					{
						GameObject go = new GameObject("DataTableManager");
						Object.DontDestroyOnLoad(go);
						manager_ = go.AddComponent<DataTableManager>();
					}
				}
				// This is checked on every access, not only the first, so loading is tried again
				// whenever the manager reports it is not initialized.
				if(!manager_.IsInitialized)
				{
					manager_.LoadDataTable();
				}
				return manager_;
			}
		}

		/// <summary>
		/// Each key names one column of the table, and field picks the cell within that column. The
		/// result is null when the key or its column is missing.
		/// </summary>
		private string Cell(string table, string key, string field)
		{
			// A null key (a name another lookup did not find) finds no row either.
			CColumn col = key == null ? null : Manager.GetTable(table).GetColumn(key);
			if(col == null)
			{
				return null;
			}
			return col.GetCell(field);
		}

		private uint UInt(string table, string key, string field)
		{
			uint val = 0;
			// TryParse leaves 0 when the cell is null, empty, negative or not a number, so "12"
			// gives 12 while "-1" or "abc" give 0.
			uint.TryParse(Cell(table, key, field), out val);
			return val;
		}

		private float Float(string table, string key, string field)
		{
			float val = 0;
			// As in UInt, a failed parse gives 0; parsing follows the current culture's number
			// format.
			float.TryParse(Cell(table, key, field), out val);
			return val;
		}

		// Character
		public string GetCharacterName(uint charIndex)			{ return Cell("Character", charIndex.ToString(), "name"); }
		public string GetCharacterCode(uint charIndex)			{ return Cell("Character", charIndex.ToString(), "code"); }
		public uint GetCharacterStartWeapon(uint charIndex)		{ return UInt("Character", charIndex.ToString(), "StartWeapon"); }
		public uint GetCharacterTypeMaxSkillSlot(uint charIndex)	{ return UInt("Character", charIndex.ToString(), "MaxSkillSlot"); }
		public uint GetStartCharcterProductIdx(uint charIndex)		{ return UInt("Character", charIndex.ToString(), "StartProduct"); }

		/// <summary>
		/// The indexes of the characters that have a free start product, in table order; a new list
		/// on every call.
		/// </summary>
		public List<string> GetFreeProductCharacterIndex()
		{
			List<string> indexes = new List<string>();
			foreach(CColumn col in Manager.GetTable("Character").GetColumnList())
			{
				uint product = 0;
				// Rows whose StartProduct is missing, not a number or 0 are skipped. For each row
				// kept, its cell 0 is added as text.
				if(uint.TryParse(col.GetCell("StartProduct"), out product) && product != 0)
				{
					indexes.Add(col.GetCell(0));
				}
			}
			return indexes;
		}

		// Item (item_info_base)
		public string GetItemName(uint itemIndex)					{ return Cell("item_info_base", itemIndex.ToString(), "name"); }
		public string GetItemCode(uint itemIndex)					{ return Cell("item_info_base", itemIndex.ToString(), "code"); }
		public uint GetItemSlot(uint itemIndex)						{ return UInt("item_info_base", itemIndex.ToString(), "Slot"); }
		public uint GetItemGrade(uint itemIndex)					{ return UInt("item_info_base", itemIndex.ToString(), "Grade"); }
		public uint GetItemEquippableCharacterIndex(uint itemIndex)	{ return UInt("item_info_base", itemIndex.ToString(), "EquippableCharacterIndex"); }
		public float GetItemMoveSpeed(uint itemIndex)				{ return Float("item_info_base", itemIndex.ToString(), "MoveSpeed"); }
		public float GetItemArmor(uint itemIndex)					{ return Float("item_info_base", itemIndex.ToString(), "Armor"); }
		public float GetItemHealth(uint itemIndex)					{ return Float("item_info_base", itemIndex.ToString(), "Health"); }

		// Product
		public string GetProductCode(uint productIndex)					{ return Cell("Product", productIndex.ToString(), "code"); }
		public string GetProductName(uint productIndex)					{ return Cell("Product", productIndex.ToString(), "name"); }
		public uint GetProductShopIndex(uint productIndex)				{ return UInt("Product", productIndex.ToString(), "ShopIndex"); }
		public uint GetProductTicketItemIndex(uint productIndex)		{ return UInt("Product", productIndex.ToString(), "TicketItemIndex"); }
		public uint GetProductEquipCharacterIndex(uint productIndex)	{ return UInt("Product", productIndex.ToString(), "EquipCharacterIndex"); }
		public string GetProductRewordCode(uint productIndex)			{ return Cell("Product", productIndex.ToString(), "RewordCode"); }
		public uint GetProductUsingDay(uint productIndex)				{ return UInt("Product", productIndex.ToString(), "UsingDay"); }
		public uint GetProductCoolTimeIndex(uint productIndex)			{ return UInt("Product", productIndex.ToString(), "CoolTimeIndex"); }
		public uint GetProductCoolTimeIncreaseInMinute(uint productIndex)	{ return UInt("Product", productIndex.ToString(), "CoolTimeIncreaseInMinute"); }
		/// <summary>
		/// The uint is cast unchecked, so a cell above 2147483647 comes out negative.
		/// </summary>
		public int GetProductCoolTimeChargeCount(uint productIndex)		{ return (int)UInt("Product", productIndex.ToString(), "CoolTimeChargeCount"); }

		/// <summary>
		/// Whether a product (a gacha box) names the item as its ticket.
		/// </summary>
		public bool IsProductTicketItem(uint itemIndex)
		{
			foreach(CColumn col in Manager.GetTable("Product").GetColumnList())
			{
				// This matches by text against the decimal form of itemIndex, so a cell written as
				// "007" does not match 7. Index 0 never matches, so it always returns false.
				if(itemIndex != 0 && col.GetCell("TicketItemIndex") == itemIndex.ToString())
				{
					return true;
				}
			}
			return false;
		}

		// Tourney type
		public List<int> GetAllTourneyTypeIndexList()
		{
			List<int> types = new List<int>();
			foreach(CColumn col in Manager.GetTable("TourneyType").GetColumnList())
			{
				int type = 0;
				// Each row's cell 0 is parsed as an int; rows where it is not a number are left
				// out rather than added as 0.
				if(int.TryParse(col.GetCell(0), out type))
				{
					types.Add(type);
				}
			}
			return types;
		}
		public uint GetTourneyTypeInfoCostGold(uint type)			{ return UInt("TourneyType", type.ToString(), "CostGold"); }
		public uint GetTourneyTypeInfoCostRuby(uint type)			{ return UInt("TourneyType", type.ToString(), "CostRuby"); }
		public uint GetTourneyTypeInfoMaxWin(uint type)				{ return UInt("TourneyType", type.ToString(), "MaxWin"); }
		public uint GetTourneyTypeInfoMaxLose(uint type)			{ return UInt("TourneyType", type.ToString(), "MaxLose"); }
		public string GetTourneyTypeInfoItemBoxPrefix(uint type)	{ return Cell("TourneyType", type.ToString(), "ItemBoxPrefix"); }

		// Game mode, maps and arenas
		public string GetGameModeSceneName(string mode)		{ return Cell("GameMode", mode, "SceneName"); }
		public string GetGameModeMapName(string mode)		{ return Cell("GameMode", mode, "MapName"); }
		public string GetArenaMapName(string arena)			{ return Cell("ArenaMap", arena, "MapName"); }
		public string GetMapName(uint mapIndex)				{ return Cell("Map", mapIndex.ToString(), "name"); }
		/// <summary>
		/// Here box names the field: code picks the row and the caller picks the column heading,
		/// and the count comes back as text.
		/// </summary>
		public string GetArenaRewardBoxCardCount(string code, string box)	{ return Cell("ArenaReward", code, box); }
		public string GetArenaRewardGold(string code)		{ return Cell("ArenaReward", code, "Gold"); }

		// Monster
		public string GetMonsterName(string code)			{ return Cell("Monster", code, "name"); }
		public MonsterBaseInfo GetMonsterBaseInfo(string name)
		{
			// These are two separate lookups; a name missing from the table gives Radius and Range
			// both 0.
			MonsterBaseInfo info = new MonsterBaseInfo();
			info.Radius = Float("MonsterBaseInfo", name, "Radius");
			info.Range = Float("MonsterBaseInfo", name, "Range");
			return info;
		}
	}
}
