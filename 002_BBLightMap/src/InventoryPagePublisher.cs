/*
 * Keeps the client's inventory views in step with server replies. Each Set overload takes one
 * reply packet, writes it into shared list and item values, and refreshes them. AddItem files
 * every received item into WholeItemList and, by the item table's type, into the weapon, skin or
 * material list. The selection setters copy a chosen item into EquipSelectItemVal, SelectItemVal
 * or RuneEquipItemVal. The rune, enchant and evolve replies read stats back from WholeItemList
 * into those selections or into EnhanceItemVal and EvolveItemVal, and helper methods add, remove
 * and clear entries in the material and consumable lists.
 */
using System;
using cl_ms;
using UnityEngine;

public class InventoryPagePublisher : MonoBehaviour
{
    /// <summary>
    /// Its MaxCount_ comes from the login and extend replies, and several replies refresh it after
    /// changing the lists.
    /// </summary>
    public InventoryValue InventoryVal;
    /// <summary>
    /// The equipment item currently selected. In the use reply, its ItemID marks the item to
    /// unequip.
    /// </summary>
    public ItemValue EquipSelectItemVal;
    /// <summary>
    /// A second selection, kept apart from EquipSelectItemVal; the rune replies update whichever of
    /// the two holds the target item.
    /// </summary>
    public ItemValue SelectItemVal;
    public ItemValue EnhanceItemVal;
    public ItemValue EvolveItemVal;
    public ItemValue RuneEquipItemVal;
    /// <summary>
    /// Holds every received item. The rune, enchant and evolve replies look items up here by
    /// ItemID.
    /// </summary>
    public ListValue WholeItemList;
    public ListValue WeaponList;
    /// <summary>
    /// ArmorList, RingList and NecklaceList are neither filled nor cleared by this class's methods.
    /// </summary>
    public ListValue ArmorList;
    public ListValue RingList;
    public ListValue NecklaceList;
    public ListValue SkinList;
    public ListValue MaterialItemList;
    public ListValue ConsumeItemList;
    public EnhanceResult EnhanceResultVal;
    public EvolveResult EvolveResultVal;
    public SocketIndexValue SocketIndexVal;
    /// <summary>
    /// Only the inventory capacity is taken from the login reply.
    /// </summary>
    public void Set(Recv_MC_LoginRes packet)
    {
        InventoryVal.MaxCount_ = packet.max_inventory_count;
    }
    /// <summary>
    /// 데이터 셋팅 메서드
    /// The first page of the inventory (start_item_id 0) starts the lists again. Every item goes
    /// into WholeItemList, a weapon (the item table's Slot) into WeaponList too; of the other items
    /// a skin (one a character can wear: the table's EquippableCharacterIndex) into SkinList, the
    /// rest (stones, runes, tickets) into MaterialItemList. Skill cards are the handler's.
    /// </summary>
    public void Set(Recv_MC_ListInventoryRes packet)
    {
        if (packet.start_item_id == 0)
        {
            WholeItemList.Clear();
            WeaponList.Clear();
            SkinList.Clear();
            MaterialItemList.Clear();
        }
        // Pages after the first are appended to what earlier pages left, so the page with
        // start_item_id 0 must come first or older entries stay in the lists.
        foreach (Recv_MC_ListInventoryRes.Struct_list item in packet.list)
            AddItem(item.item_id, item.item_index, item.amount, item.item_level, item.item_exp, item.socketed_item_index);
        RefreshItems();
    }

    /// <summary>
    /// Files one item. It always goes into WholeItemList, and a copy goes to at most one of the
    /// weapon, skin and material lists. Items whose type is neither Weapon nor Other stay in
    /// WholeItemList only.
    /// </summary>
    void AddItem(ulong id, uint index, uint amount, uint level, uint exp, uint[] sockets)
    {
        // Get is asked for position Count, one past the last entry, and the returned entry is
        // filled as the new item.
        ItemValue v = WholeItemList.Get<ItemValue>(WholeItemList.Count);
        v.ItemID_ = id;
        v.ItemIndex_ = index;
        // Type and grade are not read from the packet. They come from the item table by the item's
        // index.
        v.ItemType_ = (eItemType)BBDataTable.DataTablePublisher.Instance.GetItemSlot(index);
        v.Amount_ = amount;
        v.Level_ = level;
        v.Exp_ = exp;
        v.Grade_ = (eItemGrade)BBDataTable.DataTablePublisher.Instance.GetItemGrade(index);
        v.Sockets_ = sockets;
        // The copy into WeaponList is made after every field of v is set, so it carries the same
        // values.
        if (v.ItemType == eItemType.Weapon)
        {
            WeaponList.Get<ItemValue>(WeaponList.Count).CopyValue(v);
        }
        else if (v.ItemType == eItemType.Other)
        {
            // A nonzero equippable-character index from the table sends the item to SkinList; zero
            // sends it to MaterialItemList.
            ListValue list = BBDataTable.DataTablePublisher.Instance.GetItemEquippableCharacterIndex(index) != 0 ? SkinList : MaterialItemList;
            list.Get<ItemValue>(list.Count).CopyValue(v);
        }
    }

    /// <summary>
    /// Refreshes exactly the four lists AddItem writes to.
    /// </summary>
    void RefreshItems()
    {
        WholeItemList.OnRefresh(true);
        WeaponList.OnRefresh(true);
        SkinList.OnRefresh(true);
        MaterialItemList.OnRefresh(true);
    }

    public void Set(Recv_MC_UseAItemRes packet)
    {
        // Any nonzero result leaves every list and selection as it was.
        if (packet.result != 0) return;

        // Using an item found in SkinList ends the method here, before any equip flag, list or
        // selection changes and with no refresh.
        for (int i = 0; i < SkinList.Count; i++)
        {
            IItemValue skin = SkinList.Get<ItemValue>(i);
            if (skin.ItemID == packet.item_id)
            {
                return;
            }
        }

        // Finds the item held in EquipSelectItemVal and clears its equip flag; only the first
        // match is changed.
        for (int i = 0; i < WholeItemList.Count; i++)
        {
            ItemValue v = WholeItemList.Get<ItemValue>(i);
            if (v.ItemID == EquipSelectItemVal.ItemID)
            {
                v.IsEquip_ = false;

                // Only weapons have a second copy to clear: the matching WeaponList entry is
                // unequipped and that list refreshed. Items of other types are cleared in
                // WholeItemList alone.
                switch (v.ItemType)
                {
                    case eItemType.Weapon:
                        {
                            for (int j = 0; j < WeaponList.Count; j++)
                            {
                                ItemValue weapon = WeaponList.Get<ItemValue>(j);
                                if (v.ItemID == weapon.ItemID)
                                {
                                    weapon.IsEquip_ = false;
                                    WeaponList.OnRefresh(true);
                                    break;
                                }
                            }
                        }
                        break;
                }
                break;
            }

        }

        // The used item is marked equipped, in WholeItemList and in WeaponList.
        foreach (ListValue list in new[] { WholeItemList, WeaponList })
            for (int i = 0; i < list.Count; i++)
                if (list.Get<ItemValue>(i).ItemID == packet.item_id) list.Get<ItemValue>(i).IsEquip_ = true;

        // The material list is emptied after a use and, unlike the lists below, is not refreshed
        // here.
        MaterialItemList.Clear();

        // Both selections are reset by setting ItemIndex_ to 0, the same reset the selection
        // setters use for null. Their ItemID_ values stay as they were.
        EquipSelectItemVal.ItemIndex_ = 0;
        SelectItemVal.ItemIndex_ = 0;
        WholeItemList.OnRefresh(true);
        WeaponList.OnRefresh(true);
        EquipSelectItemVal.OnRefresh(true);
        SelectItemVal.OnRefresh(true);
        InventoryVal.OnRefresh(true);
    }

    /// <summary>
    /// The items a purchase gave join the lists as the inventory's items do (skill cards are the handler's).
    /// </summary>
    public void Set(Recv_MC_BuyAProductRes packet)
    {
        // Each purchased item gets five empty sockets (a new uint[5] is all zeros), because the
        // reply's item entries are read here without socket data.
        foreach (Recv_MC_BuyAProductRes.Struct_accquired_item_list item in packet.accquired_item_list)
            AddItem(item.item_id, item.item_index, item.amount, item.item_level, item.item_exp, new uint[5]);
        RefreshItems();
    }

    /// <summary>
    /// The items a mail gave join the lists as a purchase's do.
    /// </summary>
    public void Set(Recv_MC_ResolveAMailRes packet)
    {
        // As with purchases, each mailed item gets a fresh array of five zero sockets.
        foreach (Recv_MC_ResolveAMailRes.Struct_accquired_item_list item in packet.accquired_item_list)
            AddItem(item.item_id, item.item_index, item.amount, item.item_level, item.item_exp, new uint[5]);
        RefreshItems();
    }

    /// <summary>
    /// Only MaterialItemList is searched: the first entry with the sold ItemID is removed and the
    /// list re-sorted. WholeItemList and the other lists are not changed, and only InventoryVal is
    /// refreshed.
    /// </summary>
    public void Set(Recv_MC_SellAItemRes packet)
    {

        for (int i = 0; i < MaterialItemList.Count; i++)
        {
            IItemValue material = MaterialItemList.Select(i) as IItemValue;
            if (material.ItemID == packet.item_id)
            {
                MaterialItemList.Remove(i);
                MaterialItemList.Sort();
                break;
            }
        }

        InventoryVal.OnRefresh(true);
    }

    public void Set(Recv_MC_EnchantAItemRes packet)
    {
        // Result_ stays true until SetEnhanceResultNone resets it.
        EnhanceResultVal.Result_ = true;

        // Clearing the material and consumable lists refreshes each of them.
        ClearMaterial();
        ClearConsumeItem();

        EquipSelectItemVal.ItemIndex_ = 0;
        SelectItemVal.ItemIndex_ = 0;

        EquipSelectItemVal.OnRefresh(true);
        SelectItemVal.OnRefresh(true);

        // Reads the enchanted item's index, level, grade and power from WholeItemList as it
        // stands, since this method writes nothing to that list. If no entry matches,
        // EnhanceItemVal keeps its previous values.
        for (int i = 0; i < WholeItemList.Count; i++)
        {
            IItemValue enchanted = WholeItemList.Select(i) as IItemValue;
            if (enchanted.ItemID == packet.enchanted_item_id)
            {
                EnhanceItemVal.ItemIndex_ = enchanted.ItemIndex;
                EnhanceItemVal.Level_ = enchanted.Level;
                EnhanceItemVal.Grade_ = enchanted.Grade;
                EnhanceItemVal.Power_ = enchanted.Power;
                break;
            }
        }

        EnhanceResultVal.OnRefresh(true);
        InventoryVal.OnRefresh(true);
    }

    public void Set(Recv_MC_EvolveAItemRes packet)
    {
        // Unlike the enchant reply, this one does not clear the material and consumable lists.
        EvolveResultVal.Result_ = true;

        EquipSelectItemVal.ItemIndex_ = 0;
        SelectItemVal.ItemIndex_ = 0;

        EquipSelectItemVal.OnRefresh(true);
        SelectItemVal.OnRefresh(true);

        // The evolved item is found by the first acquired item's ID, and its index, level, grade
        // and power are copied to EvolveItemVal. With no match, EvolveItemVal keeps its old
        // values.
        for (int i = 0; i < WholeItemList.Count; i++)
        {
            IItemValue evolved = WholeItemList.Select(i) as IItemValue;
            if (evolved.ItemID == packet.accquired_item_list[0].item_id)
            {
                EvolveItemVal.ItemIndex_ = evolved.ItemIndex;
                EvolveItemVal.Level_ = evolved.Level;
                EvolveItemVal.Grade_ = evolved.Grade;
                EvolveItemVal.Power_ = evolved.Power;
                break;
            }
        }

        EvolveResultVal.OnRefresh(true);
        InventoryVal.OnRefresh(true);
    }

    public void Set(Recv_MC_SocketARuneRes packet)
    {
        // The equip selection is checked first, so when both selections hold the target ID only
        // EquipSelectItemVal is updated. A target that matches neither selection leaves both
        // unchanged.
        if (packet.target_item_id == EquipSelectItemVal.ItemID)
        {
            for (int i = 0; i < WholeItemList.Count; i++)
            {
                IItemValue v = WholeItemList.Select(i) as IItemValue;
                if (v.ItemID == EquipSelectItemVal.ItemID)
                {
                    // The socket at packet.socket_slot and every stat are copied from the
                    // WholeItemList entry, so the selection shows what that list holds rather than
                    // values from the packet.
                    EquipSelectItemVal.Sockets[packet.socket_slot] = v.Sockets[packet.socket_slot];

                    EquipSelectItemVal.MinDamage_ = v.MinDamage;
                    EquipSelectItemVal.MaxDamage_ = v.MaxDamage;
                    EquipSelectItemVal.AttackDamage_ = v.AttackDamage;
                    EquipSelectItemVal.Penetration_ = v.Penetration;
                    EquipSelectItemVal.PenetrationChance_ = v.PenetrationChance;
                    EquipSelectItemVal.CriticalChance_ = v.CriticalChance;
                    EquipSelectItemVal.CriticalDamage_ = v.CriticalDamage;
                    EquipSelectItemVal.TrueDamage_ = v.TrueDamage;
                    EquipSelectItemVal.Armor_ = v.Armor;
                    EquipSelectItemVal.Health_ = v.Health;
                    EquipSelectItemVal.SlashResist_ = v.SlashResist;
                    EquipSelectItemVal.CrashResist_ = v.CrashResist;
                    EquipSelectItemVal.PierceResist_ = v.PierceResist;
                    EquipSelectItemVal.Power_ = v.Power;
                    EquipSelectItemVal.OnRefresh(true);
                    break;
                }
            }
        }
        else if (packet.target_item_id == SelectItemVal.ItemID)
        {
            for (int i = 0; i < WholeItemList.Count; i++)
            {
                IItemValue v = WholeItemList.Select(i) as IItemValue;
                if (v.ItemID == SelectItemVal.ItemID)
                {
                    SelectItemVal.Sockets[packet.socket_slot] = v.Sockets[packet.socket_slot];

                    SelectItemVal.MinDamage_ = v.MinDamage;
                    SelectItemVal.MaxDamage_ = v.MaxDamage;
                    SelectItemVal.AttackDamage_ = v.AttackDamage;
                    SelectItemVal.Penetration_ = v.Penetration;
                    SelectItemVal.PenetrationChance_ = v.PenetrationChance;
                    SelectItemVal.CriticalChance_ = v.CriticalChance;
                    SelectItemVal.CriticalDamage_ = v.CriticalDamage;
                    SelectItemVal.TrueDamage_ = v.TrueDamage;
                    SelectItemVal.Armor_ = v.Armor;
                    SelectItemVal.Health_ = v.Health;
                    SelectItemVal.SlashResist_ = v.SlashResist;
                    SelectItemVal.CrashResist_ = v.CrashResist;
                    SelectItemVal.PierceResist_ = v.PierceResist;
                    SelectItemVal.Power_ = v.Power;
                    SelectItemVal.OnRefresh(true);
                    break;
                }
            }
        }

        // InventoryVal is refreshed in every case, whether a selection matched or not.
        InventoryVal.OnRefresh(true);
    }

    /// <summary>
    /// Works like the socketing reply, except that the selection's slot is set to 0 instead of
    /// copied, and InventoryVal is not refreshed at the end.
    /// </summary>
    public void Set(Recv_MC_DestroySocketedRuneRes packet)
    {
       
        if (packet.target_item_id == EquipSelectItemVal.ItemID)
        {
            for (int i = 0; i < WholeItemList.Count; i++)
            {
                IItemValue v = WholeItemList.Select(i) as IItemValue;
                if (v.ItemID == EquipSelectItemVal.ItemID)
                {
                    // Only the selection's socket is zeroed; the stats are still copied from the
                    // WholeItemList entry.
                    EquipSelectItemVal.Sockets[packet.socket_slot] = 0;

                    EquipSelectItemVal.MinDamage_ = v.MinDamage;
                    EquipSelectItemVal.MaxDamage_ = v.MaxDamage;
                    EquipSelectItemVal.AttackDamage_ = v.AttackDamage;
                    EquipSelectItemVal.Penetration_ = v.Penetration;
                    EquipSelectItemVal.PenetrationChance_ = v.PenetrationChance;
                    EquipSelectItemVal.CriticalChance_ = v.CriticalChance;
                    EquipSelectItemVal.CriticalDamage_ = v.CriticalDamage;
                    EquipSelectItemVal.TrueDamage_ = v.TrueDamage;
                    EquipSelectItemVal.Armor_ = v.Armor;
                    EquipSelectItemVal.Health_ = v.Health;
                    EquipSelectItemVal.SlashResist_ = v.SlashResist;
                    EquipSelectItemVal.CrashResist_ = v.CrashResist;
                    EquipSelectItemVal.PierceResist_ = v.PierceResist;
                    EquipSelectItemVal.Power_ = v.Power;
                    EquipSelectItemVal.OnRefresh(true);
                    break;
                }
            }
        }
        else if (packet.target_item_id == SelectItemVal.ItemID)
        {
            for (int i = 0; i < WholeItemList.Count; i++)
            {
                IItemValue v = WholeItemList.Select(i) as IItemValue;
                if (v.ItemID == SelectItemVal.ItemID)
                {
                    SelectItemVal.Sockets[packet.socket_slot] = 0;

                    SelectItemVal.MinDamage_ = v.MinDamage;
                    SelectItemVal.MaxDamage_ = v.MaxDamage;
                    SelectItemVal.AttackDamage_ = v.AttackDamage;
                    SelectItemVal.Penetration_ = v.Penetration;
                    SelectItemVal.PenetrationChance_ = v.PenetrationChance;
                    SelectItemVal.CriticalChance_ = v.CriticalChance;
                    SelectItemVal.CriticalDamage_ = v.CriticalDamage;
                    SelectItemVal.TrueDamage_ = v.TrueDamage;
                    SelectItemVal.Armor_ = v.Armor;
                    SelectItemVal.Health_ = v.Health;
                    SelectItemVal.SlashResist_ = v.SlashResist;
                    SelectItemVal.CrashResist_ = v.CrashResist;
                    SelectItemVal.PierceResist_ = v.PierceResist;
                    SelectItemVal.Power_ = v.Power;
                    SelectItemVal.OnRefresh(true);
                    break;
                }
            }
        }
    }

    public void Set(Recv_MC_ExtendInventoryRes packet)
    {
        // The new capacity replaces the old one. WholeItemList is refreshed with its entries
        // unchanged.
        InventoryVal.MaxCount_ = packet.new_max_inventory_count;

        WholeItemList.OnRefresh(true);
        InventoryVal.OnRefresh(true);
    }
    public void Set(Recv_MC_ResolveAMissionRes packet)
    {

    }
    public void Set(Recv_MC_ResolveMissionTreasureBoxRes packet)
    {
    }

    public void Set(Recv_MC_ForgeAItemRes packet)
    {

    }

    /// <summary>
    /// 현재 선택 아이템 셋팅 메서드
    /// </summary>
    public void SetSelectEquipItem(IItemValue itemVal)
    {
        // A null item only sets ItemIndex_ to 0 and returns without a refresh; all other fields
        // keep the last selection.
        if (itemVal == null)
        {
            EquipSelectItemVal.ItemIndex_ = 0;
            return;
        }

        EquipSelectItemVal.ItemID_ = itemVal.ItemID;
        EquipSelectItemVal.ItemIndex_ = itemVal.ItemIndex;
        EquipSelectItemVal.ItemType_ = itemVal.ItemType;
        EquipSelectItemVal.Amount_ = itemVal.Amount;
        EquipSelectItemVal.TotalExp_ = itemVal.TotalExp;
        EquipSelectItemVal.Level_ = itemVal.Level;
        EquipSelectItemVal.Exp_ = itemVal.Exp;
        EquipSelectItemVal.SectionExp_ = itemVal.SectionExp;
        EquipSelectItemVal.Grade_ = itemVal.Grade;
        // Sockets are copied element by element into the selection's own array, which must be at
        // least as long as the source's.
        for (int i = 0; i < itemVal.Sockets.Length; i++)
        {
            EquipSelectItemVal.Sockets[i] = itemVal.Sockets[i];
        }

        EquipSelectItemVal.MinDamage_ = itemVal.MinDamage;
        EquipSelectItemVal.MaxDamage_ = itemVal.MaxDamage;
        EquipSelectItemVal.AttackDamage_ = itemVal.AttackDamage;
        EquipSelectItemVal.Penetration_ = itemVal.Penetration;
        EquipSelectItemVal.PenetrationChance_ = itemVal.PenetrationChance;
        EquipSelectItemVal.CriticalChance_ = itemVal.CriticalChance;
        EquipSelectItemVal.CriticalDamage_ = itemVal.CriticalDamage;
        EquipSelectItemVal.TrueDamage_ = itemVal.TrueDamage;
        EquipSelectItemVal.Armor_ = itemVal.Armor;
        EquipSelectItemVal.Health_ = itemVal.Health;
        EquipSelectItemVal.SlashResist_ = itemVal.SlashResist;
        EquipSelectItemVal.CrashResist_ = itemVal.CrashResist;
        EquipSelectItemVal.PierceResist_ = itemVal.PierceResist;
        EquipSelectItemVal.Power_ = itemVal.Power;
        EquipSelectItemVal.OnRefresh(true);
    }

    /// <summary>
    /// The same copy as SetSelectEquipItem, but into SelectItemVal.
    /// </summary>
    public void SetSelectItem(IItemValue itemVal)
    {
        if (itemVal == null)
        {
            SelectItemVal.ItemIndex_ = 0;
            return;
        }
        SelectItemVal.ItemID_ = itemVal.ItemID;
        SelectItemVal.ItemIndex_ = itemVal.ItemIndex;
        SelectItemVal.ItemType_ = itemVal.ItemType;
        SelectItemVal.Amount_ = itemVal.Amount;
        SelectItemVal.TotalExp_ = itemVal.TotalExp;
        SelectItemVal.Level_ = itemVal.Level;
        SelectItemVal.Exp_ = itemVal.Exp;
        SelectItemVal.SectionExp_ = itemVal.SectionExp;
        SelectItemVal.Grade_ = itemVal.Grade;
        for (int i = 0; i < itemVal.Sockets.Length; i++ )
        {
            SelectItemVal.Sockets[i] = itemVal.Sockets[i];
        }
        
        SelectItemVal.MinDamage_ = itemVal.MinDamage;
        SelectItemVal.MaxDamage_ = itemVal.MaxDamage;
        SelectItemVal.AttackDamage_ = itemVal.AttackDamage;
        SelectItemVal.Penetration_ = itemVal.Penetration;
        SelectItemVal.PenetrationChance_ = itemVal.PenetrationChance;
        SelectItemVal.CriticalChance_ = itemVal.CriticalChance;
        SelectItemVal.CriticalDamage_ = itemVal.CriticalDamage;
        SelectItemVal.TrueDamage_ = itemVal.TrueDamage;
        SelectItemVal.Armor_ = itemVal.Armor;
        SelectItemVal.Health_ = itemVal.Health;
        SelectItemVal.SlashResist_ = itemVal.SlashResist;
        SelectItemVal.CrashResist_ = itemVal.CrashResist;
        SelectItemVal.PierceResist_ = itemVal.PierceResist;
        SelectItemVal.Power_ = itemVal.Power;
        SelectItemVal.OnRefresh(true);
    }

    /// <summary>
    /// Unlike the other selection setters, this one has no null case (itemVal is dereferenced at
    /// once), copies no sockets and does not refresh RuneEquipItemVal.
    /// </summary>
    public void SetSelectRuneEquipItem(IItemValue itemVal)
    {
        RuneEquipItemVal.ItemID_ = itemVal.ItemID;
        RuneEquipItemVal.ItemIndex_ = itemVal.ItemIndex;
        RuneEquipItemVal.ItemType_ = itemVal.ItemType;
        RuneEquipItemVal.Amount_ = itemVal.Amount;
        RuneEquipItemVal.TotalExp_ = itemVal.TotalExp;
        RuneEquipItemVal.Level_ = itemVal.Level;
        RuneEquipItemVal.Exp_ = itemVal.Exp;
        RuneEquipItemVal.SectionExp_ = itemVal.SectionExp;
        RuneEquipItemVal.Grade_ = itemVal.Grade;

        RuneEquipItemVal.MinDamage_ = itemVal.MinDamage;
        RuneEquipItemVal.MaxDamage_ = itemVal.MaxDamage;
        RuneEquipItemVal.AttackDamage_ = itemVal.AttackDamage;
        RuneEquipItemVal.Penetration_ = itemVal.Penetration;
        RuneEquipItemVal.PenetrationChance_ = itemVal.PenetrationChance;
        RuneEquipItemVal.CriticalChance_ = itemVal.CriticalChance;
        RuneEquipItemVal.CriticalDamage_ = itemVal.CriticalDamage;
        RuneEquipItemVal.TrueDamage_ = itemVal.TrueDamage;
        RuneEquipItemVal.Armor_ = itemVal.Armor;
        RuneEquipItemVal.Health_ = itemVal.Health;
        RuneEquipItemVal.SlashResist_ = itemVal.SlashResist;
        RuneEquipItemVal.CrashResist_ = itemVal.CrashResist;
        RuneEquipItemVal.PierceResist_ = itemVal.PierceResist;
        RuneEquipItemVal.Power_ = itemVal.Power;
    }

    /// <summary>
    /// SetSocketIndex and the two result resets below write their value without calling OnRefresh.
    /// </summary>
    public void SetSocketIndex(uint index)
    {
        SocketIndexVal.SocketIndex_ = index;
    }

    public void SetEnhanceResultNone()
    {
        EnhanceResultVal.Result_ = false;
    }

    public void SetEvolveResultNone()
    {
        EvolveResultVal.Result_ = false;
    }

    /// <summary>
    /// Removes the first entry with the same ItemID and re-sorts; nothing is refreshed. An item
    /// that is not in the list changes nothing.
    /// </summary>
    public void RemoveMaterial(IItemValue itemVal)
    {
        for (int i = 0; i < MaterialItemList.Count; i++)
        {
            IItemValue material = MaterialItemList.Select(i) as IItemValue;
            if (material.ItemID == itemVal.ItemID)
            {
                MaterialItemList.Remove(i);
                MaterialItemList.Sort();
                break;
            }
        }        
    }

    /// <summary>
    /// Empties the material list and refreshes it; the enchant reply calls this.
    /// </summary>
    public void ClearMaterial()
    {
        MaterialItemList.Clear();
        MaterialItemList.OnRefresh(true);
    }

    /// <summary>
    /// Appends a partial copy: only ID, index, level, grade and type are set, so the new entry's
    /// stats and sockets are not taken from itemVal. There is no duplicate check. Adding the same
    /// item twice gives two entries, and each RemoveConsumeItem call removes only one of them.
    /// </summary>
    public void SetConsumeItem(IItemValue itemVal)
    {
        ItemValue consumeItemVal = ConsumeItemList.Get<ItemValue>(ConsumeItemList.Count);

        consumeItemVal.ItemID_ = itemVal.ItemID;
        consumeItemVal.ItemIndex_ = itemVal.ItemIndex;
        consumeItemVal.Level_ = itemVal.Level;
        consumeItemVal.Grade_ = itemVal.Grade;
        consumeItemVal.ItemType_ = itemVal.ItemType;

        ConsumeItemList.OnRefresh(true);
    }

    public void RemoveConsumeItem(IItemValue itemVal)
    {
        // On an empty list the method returns before the refresh.
        if (ConsumeItemList.Count == 0) return;

        for (int i = 0; i < ConsumeItemList.Count; i++)
        {
            IItemValue consumable = ConsumeItemList.Select(i) as IItemValue;
            if (itemVal.ItemID == consumable.ItemID)
            {
                ConsumeItemList.Remove(i);
                ConsumeItemList.Sort();
                break;
            }
        }
        ConsumeItemList.OnRefresh(true);
    }

    public void ClearConsumeItem()
    {
        ConsumeItemList.Clear();
        ConsumeItemList.OnRefresh(true);
    }
}
