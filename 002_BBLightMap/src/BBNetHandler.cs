/*
 * Keeps one socket to the master server and matches replies to requests by reply type alone.
 * Connect creates the socket and sets its callbacks; Update must then be called every frame so
 * that reads complete. Each Req* goes through Send, which frames the packet and queues its
 * callback in waiting_. OnReceive buffers bytes in received_, cuts out whole frames and dispatches
 * them to the On_MC_* overrides, each of which ends in Reply. The owner's values live in
 * StoreManager under the "_General.Owner." prefix, and GainItem, RefreshOwnerItems, SetRepChar and
 * AddToAccount keep the account, characters, weapons, skills and tickets in step after each reply.
 */
using System;
using System.Collections.Generic;
using cl_ms;
using UnityEngine;

/// <summary>
/// The game's side of the master server (BBNet.handler). Each Req* sends its request framed with
/// cl_ms.Header and keeps the callback until the reply of that type comes back (replies of one type
/// come back in the order their requests went out). Received bytes are joined and split into
/// frames, and each body goes through AMSToCLHandler.Dispatch to an On_MC_* below: a reply whose
/// result is SUCCESS goes to the publishers that take it and fills the owner's store values, a
/// failed one is reported to GeneralPagePublisher.SetErrorCode; then the callback runs with whether
/// the request went through (false also when it could not be sent or the server went away).
/// </summary>
public partial class BBNetHandler : AMSToCLHandler
{
    /// <summary>
    /// Null whenever there is no connection. Connected, Update and OnDisConnect all test it. When
    /// it is null, Send's call on it throws, and the catch reports the failure.
    /// </summary>
    ElsaTec.Socket socket_;
    /// <summary>
    /// Holds bytes received but not yet cut into whole frames; a partial frame stays here until the
    /// rest of it arrives.
    /// </summary>
    readonly List<byte> received_ = new List<byte>();
    /// <summary>
    /// Holds one FIFO queue of callbacks per reply type. Example: two ReqBuyProduct calls queue two
    /// callbacks under Recv_MC_BuyAProductRes.Type, and the first reply of that type runs the first
    /// one. Entries may be null, as KeepAlive queues them.
    /// </summary>
    readonly Dictionary<ushort, Queue<Action<bool>>> waiting_ = new Dictionary<ushort, Queue<Action<bool>>>();

    public bool Connected { get { return socket_ != null; } }

    public bool Connect(string ip, int port)
    {
        // The callbacks are assigned before Start, so they are already set for anything Start
        // reports.
        socket_ = new ElsaTec.Socket(ip, port);
        socket_.CallbackConnected = () => Each<GeneralPagePublisher>(p => p.SetConnect());
        socket_.CallbackDisconnected = OnServerGone;
        socket_.CallbackReceive = OnReceive;
        if (socket_.Start()) return true;
        Debug.LogError("BBNet: cannot connect to " + ip + ":" + port + ": " + socket_.LastError);
        // On failure socket_ goes back to null. Connected then reads false, and later requests
        // fail in Send, which calls their callback with false.
        socket_ = null;
        return false;
    }

    /// <summary>
    /// Called every frame: finishes the socket's pending read, which hands the bytes to OnReceive.
    /// The socket is not polled once it has reported the end of the stream.
    /// </summary>
    public void Update()
    {
        if (socket_ != null && socket_.Connected) socket_.Update();
    }

    public void OnDisConnect()
    {
        // Does nothing when already disconnected, so it is harmless to call twice.
        if (socket_ == null) return;
        socket_.Stop();
        socket_ = null;
        received_.Clear();
        // Pending callbacks are dropped without being called, and no publisher is told, unlike
        // OnServerGone. The bytes of any partial frame are discarded as well.
        waiting_.Clear();
    }

    void OnServerGone()
    {
        socket_.Stop();
        socket_ = null;
        received_.Clear();
        Each<GeneralPagePublisher>(p => p.SetDisconnect());
        // The queues are copied and waiting_ cleared before any callback runs. A callback that
        // starts a new request therefore changes a fresh dictionary, not the one being walked.
        // Because socket_ is already null, that new request fails in Send at once and calls its
        // own callback with false.
        List<Queue<Action<bool>>> waiting = new List<Queue<Action<bool>>>(waiting_.Values);
        waiting_.Clear();
        foreach (Queue<Action<bool>> q in waiting)
            foreach (Action<bool> callback in q)
                if (callback != null) callback(false);
    }

    /// <summary>
    /// The socket reuses data for its next read, so the bytes are copied. A frame may arrive in
    /// pieces and several may arrive at once.
    /// </summary>
    void OnReceive(byte[] data, int size)
    {
        // The bytes are copied one by one; only the first size bytes of data are read.
        for (int i = 0; i < size; ++i) received_.Add(data[i]);
        Header header = new Header();
        // Each pass reads the header from the start of the buffer. The loop ends once Header.Read
        // no longer reports a header, and whatever is left waits for the next call.
        while (header.Read(received_.ToArray(), received_.Count))
        {
            // sizeWhole counts the four header bytes as well as the body, so a value under 4
            // cannot be a frame. A size of 0 would also never shrink the buffer, and the loop
            // would not end.
            if (header.sizeWhole < 4)
            {
                Debug.LogError("BBNet: broken frame size " + header.sizeWhole);
                OnDisConnect();
                return;
            }
            // Example: sizeWhole 10 gives a 6-byte body at offsets 4 to 9, and all 10 bytes are
            // then removed before the next frame is read.
            byte[] body = received_.GetRange(4, header.sizeWhole - 4).ToArray();
            received_.RemoveRange(0, header.sizeWhole);
            AMSToCLHandler.Dispatch(this, header.typeBody, body, body.Length);
            // A handler or callback reached through Dispatch may have disconnected, which also
            // cleared received_, so reading stops here.
            if (socket_ == null) return;
        }
    }

    /// <summary>
    /// A send that throws, including when there is no socket, logs the error, calls the callback
    /// with false at once and queues nothing, so no later reply is matched to it.
    /// </summary>
    void Send(ISend packet, ushort replyType, Action<bool> callback)
    {
        try
        {
            socket_.Send(Header.GetBytes(packet.GetPacketId(), packet.GetBytes()));
        }
        catch (Exception e)
        {
            Debug.LogError("BBNet: " + packet.GetType().Name + " not sent: " + e.Message);
            if (callback != null) callback(false);
            return;
        }
        // The callback is queued only after the bytes were handed to the socket, which keeps each
        // queue in send order.
        if (!waiting_.ContainsKey(replyType)) waiting_[replyType] = new Queue<Action<bool>>();
        waiting_[replyType].Enqueue(callback);
    }

    /// <summary>
    /// A failed reply is reported with its type and code; the publishers run only on success. Then
    /// the oldest callback waiting for this type runs.
    /// </summary>
    Result Reply(ushort type, uint result, Action publish)
    {
        // Only SUCCESS runs the publish action. Any other code goes to every GeneralPagePublisher
        // together with the reply type.
        if (result == (uint)Error.SUCCESS) publish();
        else Each<GeneralPagePublisher>(p => p.SetErrorCode(type, (Error)result));
        Queue<Action<bool>> q;
        // A reply whose type has nothing waiting only publishes. The return value is RESULT_TRUE
        // in every case, failures included.
        if (waiting_.TryGetValue(type, out q) && q.Count > 0)
        {
            Action<bool> callback = q.Dequeue();
            // The callback runs after the publishers and store updates, so it already sees the new
            // values.
            if (callback != null) callback(result == (uint)Error.SUCCESS);
        }
        return Result.RESULT_TRUE;
    }

    static void Each<T>(Action<T> call) where T : UnityEngine.Object
    {
        // Calls every object of type T that FindObjectsOfType returns, which in Unity are the
        // active loaded ones; when none is found, nothing is called.
        foreach (T publisher in UnityEngine.Object.FindObjectsOfType<T>()) call(publisher);
    }

    static ISingleValue Owner(string name)
    {
        // Example: Owner("Account") reads the store path "_General.Owner.Account".
        return StoreManager.instance.GetSingle("_General.Owner." + name);
    }

    static ListValue OwnerList(string name)
    {
        return StoreManager.instance.GetList("_General.Owner." + name) as ListValue;
    }

    // ---- requests ----

    public void KeepAlive()
    {
        // The same time is recorded with every NetworkTimePublisher and sent as client_time.
        DateTime now = DateTime.Now;
        Each<NetworkTimePublisher>(p => p.SetSendTime(now));
        // A null callback is still queued, so each keep-alive reply takes its own place in the
        // queue.
        Send(new Send_CM_KeepAliveReq { client_time = now }, Recv_MC_KeepAliveRes.Type, null);
    }

    public void ReqLogin(uint acctType, string id, string password, Action<bool> callback)
    {
        // Util.VERSION and Util.BUILD_VERSION are sent with every login.
        Send(new Send_CM_LoginReq { version = Util.VERSION, build_version = Util.BUILD_VERSION, acct_type = acctType, acct_name = id, acct_passwd = password },
            Recv_MC_LoginRes.Type, callback);
    }

    /// <summary>
    /// The token of the signed-in Google or Facebook account stands in for the password.
    /// </summary>
    public void ReqLinkAccountRes(uint acctType, string token, Action<bool> callback)
    {
        Send(new Send_CM_LinkAccountReq { acct_type = acctType, acct_name = string.Empty, acct_passwd = token }, Recv_MC_LinkAccountRes.Type, callback);
    }

    public void ReqChangeNicknameRes(string nickname, Action<bool> callback)
    {
        Send(new Send_CM_ChangeNicknameReq { new_nickname = nickname }, Recv_MC_ChangeNicknameRes.Type, callback);
    }

    public void ReqCharacterList(Action<bool> callback)
    {
        Send(new Send_CM_ListCharacterReq(), Recv_MC_ListCharacterRes.Type, callback);
    }

    public void ReqCharacterSelect(ulong charId, Action<bool> callback)
    {
        Send(new Send_CM_SelectCharacterReq { char_id = charId }, Recv_MC_SelectCharacterRes.Type, callback);
    }

    public void ReqInventoryList(Action<bool> callback)
    {
        // start_item_id 0 asks for the first page. When a reply carries start_item_id 0,
        // On_MC_ListInventoryRes clears the owner's skills and box tickets before filling them.
        Send(new Send_CM_ListInventoryReq { start_item_id = 0 }, Recv_MC_ListInventoryRes.Type, callback);
    }

    public void ReqUseItem(ulong itemId, ulong charId, Action<bool> callback)
    {
        Send(new Send_CM_UseAItemReq { item_id = itemId, target_char_id = charId }, Recv_MC_UseAItemRes.Type, callback);
    }

    public void ReqProductList(Action<bool> callback)
    {
        // Both start values are 0, so the listing is asked for from its start, for shop index 0.
        Send(new Send_CM_Sys_ListProductReq { start_product_index = 0, shop_index = 0 }, Recv_MC_Sys_ListProductRes.Type, callback);
    }

    public void ReqBuyProduct(uint productIndex, uint force, uint costCash, uint costGold, uint costRuby, uint costHonor, Action<bool> callback)
    {
        Send(new Send_CM_BuyAProductReq { product_index = productIndex, force = force, cost_cash = costCash, cost_gold = costGold, cost_ruby = costRuby, cost_honor = costHonor },
            Recv_MC_BuyAProductRes.Type, callback);
    }

    /// <summary>
    /// The representative character's missions of one list: 1 the tutorial, else an eDifficulty.
    /// </summary>
    public void ReqMissionList(uint list, Action<bool> callback)
    {
        ICharacterValue rep = Owner("RepChar") as ICharacterValue;
        // The representative character is read when the call is made; ReqCharacterMissionList
        // sends the same request for any character id.
        Send(new Send_CM_ListMissionReq { char_id = rep.CharID, start_mission_index = list }, Recv_MC_ListMissionRes.Type, callback);
    }

    public void ReqCharacterMissionList(uint list, ulong charId, Action<bool> callback)
    {
        Send(new Send_CM_ListMissionReq { char_id = charId, start_mission_index = list }, Recv_MC_ListMissionRes.Type, callback);
    }

    public void ReqArenaHistoryList(Action<bool> callback)
    {
        Send(new Send_CM_ListArenaHistoryReq { start_arena_id = 0 }, Recv_MC_ListArenaHistoryRes.Type, callback);
    }

    public void ReqCheckAssassinMode(Action<bool> callback)
    {
        Send(new Send_CM_CheckAssassinModeReq(), Recv_MC_CheckAssassinModeRes.Type, callback);
    }

    public void ReqGetBadgeRes(Action<bool> callback)
    {
        Send(new Send_CM_GetBadgeReq { start_badge_index = 0 }, Recv_MC_GetBadgeRes.Type, callback);
    }

    public void ReqListRankRes(uint rankType, Action<bool> callback)
    {
        Send(new Send_CM_ListRankReq { rank_type = rankType, start_rank_id = 0 }, Recv_MC_ListRankRes.Type, callback);
    }

    /// <summary>
    /// outcome is an eCallBackType: Dead (the player lost) reports the opponent still alive.
    /// </summary>
    public void ReqResolveAsyncMatch(uint outcome, Action<bool> callback)
    {
        // Sent with an empty battle log, as is the tourney request below.
        Send(new Send_CM_ResolveAsyncMatchReq { opponent_life_at_arena_end = outcome, battle_log = new byte[0] }, Recv_MC_ResolveAsyncMatchRes.Type, callback);
    }

    public void ReqResolveTourneyMatch(uint outcome, Action<bool> callback)
    {
        Send(new Send_CM_ResolveTourneyMatchReq { opponent_life_at_arena_end = outcome, battle_log = new byte[0] }, Recv_MC_ResolveTourneyMatchRes.Type, callback);
    }

    public void ReqCheckTourney(Action<bool> callback)
    {
        Send(new Send_CM_CheckTourneyReq(), Recv_MC_CheckTourneyRes.Type, callback);
    }

    public void ReqCancelQuickMatch(Action<bool> callback)
    {
        Send(new Send_CM_CancelQuickMatchReq(), Recv_MC_CancelQuickMatchRes.Type, callback);
    }

    public void ReqBoxList(Action<bool> callback)
    {
        Send(new Send_CM_ListBoxReq(), Recv_MC_ListBoxRes.Type, callback);
    }

    public void ReqUnlockBox(int boxSlot, uint force, uint costRuby, uint costGold, Action<bool> callback)
    {
        Send(new Send_CM_UnlockBoxReq { box_slot = boxSlot, force = force, cost_ruby = costRuby, cost_gold = costGold }, Recv_MC_UnlockBoxRes.Type, callback);
    }

    public void ReqCheckReward(Action<bool> callback)
    {
        Send(new Send_CM_CheckRewardReq(), Recv_MC_CheckRewardRes.Type, callback);
    }

    public void ReqResolveSumAttendance(uint day, Action<bool> callback)
    {
        Send(new Send_CM_ResolveSumAttendanceReq { attendance_day = day }, Recv_MC_ResolveSumAttendanceRes.Type, callback);
    }

    public void ReqStartAd(uint adIndex, Action<bool> callback)
    {
        Send(new Send_CM_StartAdReq { ad_index = adIndex }, Recv_MC_StartAdRes.Type, callback);
    }

    public void ReqResolveAd(uint adIndex, Action<bool> callback)
    {
        Send(new Send_CM_ResolveAdReq { ad_index = adIndex }, Recv_MC_ResolveAdRes.Type, callback);
    }

    // ---- replies ----

    public override Result On_MC_KeepAliveRes(Recv_MC_KeepAliveRes packet)
    {
        return Reply(Recv_MC_KeepAliveRes.Type, packet.result, () =>
        {
            // Publishes to both the network-time and general pages; the store is not touched.
            Each<NetworkTimePublisher>(p => p.Set(packet));
            Each<GeneralPagePublisher>(p => p.Set(packet));
        });
    }

    public override Result On_MC_LoginRes(Recv_MC_LoginRes packet)
    {
        // A failed login is reported to every LoginPagePublisher here, and again to
        // GeneralPagePublisher inside Reply.
        if (packet.result != (uint)Error.SUCCESS)
            Each<LoginPagePublisher>(p => p.SetErrorCode(Recv_MC_LoginRes.Type, (Error)packet.result));
        return Reply(Recv_MC_LoginRes.Type, packet.result, () =>
        {
            Each<LoginPagePublisher>(p => p.Set(packet));
            Each<InventoryPagePublisher>(p => p.Set(packet));
            Each<UIShopPublisher>(p => p.Set(packet));
            AccountValue account = Owner("Account") as AccountValue;
            // On_MC_ListRankRes compares its rows against this AccountID_ to find the owner's own
            // row.
            account.AccountID_ = packet.acct_id;
            account.Nick_ = packet.nickname;
            account.NickChangeTicket_ = packet.nickname_change_ticket;
            account.Level_ = packet.level;
            account.Exp_ = packet.exp;
            account.Gold_ = packet.gold;
            account.Ruby_ = packet.ruby;
            account.Honor_ = packet.honor;
            account.MaxBoxCount_ = packet.max_box_count;
            account.WinPoint_ = packet.win_point;
            account.TierPoint_ = packet.tier_point;
            account.OnRefresh(true);
        });
    }

    public override Result On_MC_ListCharacterRes(Recv_MC_ListCharacterRes packet)
    {
        return Reply(Recv_MC_ListCharacterRes.Type, packet.result, () =>
        {
            ListValue chars = OwnerList("CharList");
            // The list is rebuilt from this reply alone. Each character is written into the entry
            // that Get returns for index chars.Count, the position after the current last entry.
            chars.Clear();
            foreach (Recv_MC_ListCharacterRes.Struct_list c in packet.list)
            {
                CharacterValue v = chars.Get<CharacterValue>(chars.Count);
                v.CharID_ = c.char_id;
                v.CharIndex_ = c.char_index;
                v.Level_ = c.level;
                v.Exp_ = c.exp;
                v.MaxSkillSlot_ = c.max_skill_slot;
                v.WeaponID_ = c.slot_item_id[(int)eItemType.Weapon];
                v.NormalWin_ = c.normal_win;
                v.NormalLose_ = c.normal_lose;
                v.TourneyWin_ = c.tourney_win;
                v.TourneyLose_ = c.tourney_lose;
            }
            chars.OnRefresh(true);
            // Keeps the representative character if its id is still listed; otherwise the first
            // listed character takes its place.
            RefreshRepChar();
        });
    }

    public override Result On_MC_SelectCharacterRes(Recv_MC_SelectCharacterRes packet)
    {
        // curr_char_id is looked up in the owner's current character list, so that list needs to
        // be loaded first.
        return Reply(Recv_MC_SelectCharacterRes.Type, packet.result, () => SetRepChar(packet.curr_char_id));
    }

    /// <summary>
    /// The representative character becomes the listed one with charId, else the first listed.
    /// </summary>
    static void SetRepChar(ulong charId)
    {
        ListValue chars = OwnerList("CharList");
        // With no characters listed, the representative character is left as it was.
        if (chars.Count == 0) return;
        ISingleValue found = chars.Get(0);
        for (int i = 0; i < chars.Count; ++i)
            if ((chars.Get(i) as ICharacterValue).CharID == charId) found = chars.Get(i);
        CharacterValue rep = Owner("RepChar") as CharacterValue;
        rep.CopyValue(found);
        rep.OnRefresh(true);
    }

    /// <summary>
    /// The representative character is copied again from its listed entry, after the list changed.
    /// </summary>
    static void RefreshRepChar()
    {
        // Passing the current id keeps the same character as long as it is still listed.
        SetRepChar((Owner("RepChar") as ICharacterValue).CharID);
    }

    /// <summary>
    /// An owned weapon used on a character becomes that character's weapon.
    /// </summary>
    public override Result On_MC_UseAItemRes(Recv_MC_UseAItemRes packet)
    {
        return Reply(Recv_MC_UseAItemRes.Type, packet.result, () =>
        {
            Each<InventoryPagePublisher>(p => p.Set(packet));
            ListValue weapons = OwnerList("Weapon");
            ListValue chars = OwnerList("CharList");
            // Nothing changes unless item_id is in the owner's weapon list; an item of any other
            // kind only reaches the inventory publishers.
            for (int i = 0; i < weapons.Count; ++i)
            {
                IItemValue item = weapons.Get(i) as IItemValue;
                if (item.ItemID != packet.item_id) continue;
                for (int j = 0; j < chars.Count; ++j)
                {
                    CharacterValue c = chars.Get(j) as CharacterValue;
                    if (c.CharID != packet.target_char_id) continue;
                    c.WeaponID_ = item.ItemID;
                    c.WeaponIndex_ = item.ItemIndex;
                }
                // Runs for each matching weapon entry, so the representative character picks up
                // the new weapon.
                RefreshRepChar();
            }
        });
    }

    /// <summary>
    /// InventoryPagePublisher fills the item lists (its WeaponList is the owner's weapon list). The
    /// first page (start_item_id 0) starts the owner's skill and box ticket lists again.
    /// </summary>
    public override Result On_MC_ListInventoryRes(Recv_MC_ListInventoryRes packet)
    {
        return Reply(Recv_MC_ListInventoryRes.Type, packet.result, () =>
        {
            Each<InventoryPagePublisher>(p => p.Set(packet));
            if (packet.start_item_id == 0)
            {
                // Later pages append to the lists that the first page started.
                OwnerList("Skill").Clear();
                OwnerList("BoxTicket").Clear();
            }
            foreach (Recv_MC_ListInventoryRes.Struct_list item in packet.list) GainItem(item.item_id, item.item_index, item.item_level, item.amount);
            RefreshOwnerItems();
        });
    }

    /// <summary>
    /// A skill card joins the owner's skills, a ticket (an item a product names as its ticket) the
    /// owner's box tickets.
    /// </summary>
    static void GainItem(ulong id, uint index, uint level, uint amount)
    {
        // The item table gives the slot from the item index alone.
        eItemType type = (eItemType)BBDataTable.DataTablePublisher.Instance.GetItemSlot(index);
        if (type == eItemType.Skill)
        {
            ListValue skills = OwnerList("Skill");
            SkillValue s = skills.Get<SkillValue>(skills.Count);
            s.SkillID_ = id;
            s.SkillIndex_ = index;
            s.Level_ = level;
            s.Amount_ = amount;
        }
        else if (BBDataTable.DataTablePublisher.Instance.IsProductTicketItem(index))
        {
            ListValue tickets = OwnerList("BoxTicket");
            ItemValue t = tickets.Get<ItemValue>(tickets.Count);
            t.ItemID_ = id;
            t.ItemIndex_ = index;
            t.ItemType_ = type;
            t.Amount_ = amount;
        }
    }

    /// <summary>
    /// A listed weapon that a character holds is marked equipped and gives that character's weapon
    /// its index; then the owner's weapons, characters, skills and box tickets are shown again.
    /// </summary>
    static void RefreshOwnerItems()
    {
        ListValue weapons = OwnerList("Weapon");
        ListValue chars = OwnerList("CharList");
        for (int w = 0; w < weapons.Count; ++w)
        {
            ItemValue v = weapons.Get(w) as ItemValue;
            for (int j = 0; j < chars.Count; ++j)
            {
                CharacterValue c = chars.Get(j) as CharacterValue;
                // Matches by item id. Example: a character with WeaponID 42 and a listed weapon
                // with ItemID 42 mark that weapon equipped and copy its ItemIndex to the
                // character.
                if (c.WeaponID != v.ItemID) continue;
                // IsEquip_ is only ever set to true in this loop; a weapon no character holds
                // keeps the value it already had.
                v.IsEquip_ = true;
                c.WeaponIndex_ = v.ItemIndex;
            }
        }
        weapons.OnRefresh(true);
        chars.OnRefresh(true);
        OwnerList("Skill").OnRefresh(true);
        OwnerList("BoxTicket").OnRefresh(true);
        // Runs last, so the representative character copies the weapon indexes just set.
        RefreshRepChar();
    }

    /// <summary>
    /// The owner's gold and rubies change by what a reply gave less what it cost.
    /// </summary>
    static void AddToAccount(long gold, long ruby)
    {
        AccountValue account = Owner("Account") as AccountValue;
        // The deltas are signed. Example: Gold_ 100 and gold -30 give 70.
        account.Gold_ = (uint)(account.Gold_ + gold);
        account.Ruby_ = (uint)(account.Ruby_ + ruby);
        account.OnRefresh(true);
    }

    public override Result On_MC_SellAItemRes(Recv_MC_SellAItemRes packet)
    {
        return Reply(Recv_MC_SellAItemRes.Type, packet.result, () =>
        {
            Each<InventoryPagePublisher>(p => p.Set(packet));
            // Selling only gains gold; rubies are left unchanged.
            AddToAccount(packet.accquired_gold, 0);
        });
    }

    public override Result On_MC_EnchantAItemRes(Recv_MC_EnchantAItemRes packet)
    {
        return Reply(Recv_MC_EnchantAItemRes.Type, packet.result, () =>
        {
            Each<InventoryPagePublisher>(p => p.Set(packet));
            // Costs arrive as positive amounts and are negated to spend them.
            AddToAccount(-packet.cost_gold, -packet.cost_ruby);
        });
    }

    public override Result On_MC_EvolveAItemRes(Recv_MC_EvolveAItemRes packet)
    {
        // Evolving, rune socketing, forging and mission replies only reach the inventory
        // publishers; the account is not changed here.
        return Reply(Recv_MC_EvolveAItemRes.Type, packet.result, () => Each<InventoryPagePublisher>(p => p.Set(packet)));
    }

    public override Result On_MC_SocketARuneRes(Recv_MC_SocketARuneRes packet)
    {
        return Reply(Recv_MC_SocketARuneRes.Type, packet.result, () => Each<InventoryPagePublisher>(p => p.Set(packet)));
    }

    public override Result On_MC_DestroySocketedRuneRes(Recv_MC_DestroySocketedRuneRes packet)
    {
        return Reply(Recv_MC_DestroySocketedRuneRes.Type, packet.result, () =>
        {
            Each<InventoryPagePublisher>(p => p.Set(packet));
            AddToAccount(-packet.cost_gold, -packet.cost_ruby);
        });
    }

    public override Result On_MC_ExtendInventoryRes(Recv_MC_ExtendInventoryRes packet)
    {
        return Reply(Recv_MC_ExtendInventoryRes.Type, packet.result, () =>
        {
            Each<InventoryPagePublisher>(p => p.Set(packet));
            // Extending the inventory spends rubies only.
            AddToAccount(0, -packet.cost_ruby);
        });
    }

    public override Result On_MC_ForgeAItemRes(Recv_MC_ForgeAItemRes packet)
    {
        return Reply(Recv_MC_ForgeAItemRes.Type, packet.result, () => Each<InventoryPagePublisher>(p => p.Set(packet)));
    }

    public override Result On_MC_ResolveAMissionRes(Recv_MC_ResolveAMissionRes packet)
    {
        return Reply(Recv_MC_ResolveAMissionRes.Type, packet.result, () => Each<InventoryPagePublisher>(p => p.Set(packet)));
    }

    public override Result On_MC_ResolveMissionTreasureBoxRes(Recv_MC_ResolveMissionTreasureBoxRes packet)
    {
        return Reply(Recv_MC_ResolveMissionTreasureBoxRes.Type, packet.result, () => Each<InventoryPagePublisher>(p => p.Set(packet)));
    }

    // Replies that only run the request's callback.
    public override Result On_MC_LinkAccountRes(Recv_MC_LinkAccountRes packet) { return Reply(Recv_MC_LinkAccountRes.Type, packet.result, () => { }); }
    public override Result On_MC_ChangeNicknameRes(Recv_MC_ChangeNicknameRes packet) { return Reply(Recv_MC_ChangeNicknameRes.Type, packet.result, () => { }); }
    public override Result On_MC_ListMissionRes(Recv_MC_ListMissionRes packet) { return Reply(Recv_MC_ListMissionRes.Type, packet.result, () => { }); }
    public override Result On_MC_ListArenaHistoryRes(Recv_MC_ListArenaHistoryRes packet) { return Reply(Recv_MC_ListArenaHistoryRes.Type, packet.result, () => { }); }
    public override Result On_MC_ResolveAsyncMatchRes(Recv_MC_ResolveAsyncMatchRes packet) { return Reply(Recv_MC_ResolveAsyncMatchRes.Type, packet.result, () => { }); }
    public override Result On_MC_CancelQuickMatchRes(Recv_MC_CancelQuickMatchRes packet) { return Reply(Recv_MC_CancelQuickMatchRes.Type, packet.result, () => { }); }
    public override Result On_MC_StartAdRes(Recv_MC_StartAdRes packet) { return Reply(Recv_MC_StartAdRes.Type, packet.result, () => { }); }
    public override Result On_MC_ResolveAdRes(Recv_MC_ResolveAdRes packet) { return Reply(Recv_MC_ResolveAdRes.Type, packet.result, () => { }); }
}
