namespace cl_ms
{
    /// <summary>
    /// Contract for outgoing packets. The id from GetPacketId selects the message and GetBytes
    /// supplies its body.
    /// </summary>
    public interface ISend
    {
        /// <summary>
        /// Returns a ushort, so every Send value must stay within 0..65535. The current ones run
        /// from 1000 to 1090.
        /// </summary>
        ushort GetPacketId();
        byte[] GetBytes();
    }

	/// <summary>
	/// Codes the client receives. The first block mirrors Send at an offset of 500, so
	/// CM_VERSION_CHECK_REQ 1000 pairs with MC_VERSION_CHECK_RES 1500. That offset holds only up to
	/// MC_GET_BADGE_RES 1537, so match requests and responses by name, never by arithmetic.
	/// </summary>
	public enum Recv
	{
        MC_VERSION_CHECK_RES	= 1500, // Did a version check
        MC_RESUME_RES         	= 1501, // Resumes a session
		MC_LOGIN_RES			= 1502, // Did a login
		MC_LINK_ACCOUNT_RES		= 1503, // Linked my account to a login method
		MC_CHANGE_NICKNAME_RES	= 1504, // Change my nickname
		MC_KEEP_ALIVE_RES		= 1505, // Keep my connection alive
		MC_LIST_CHARACTER_RES	= 1506, // List my characters
		MC_SELECT_CHARACTER_RES	= 1507, // Choose one of my characters
		MC_LIST_INVENTORY_RES	= 1508, // List my inventory
		MC_USE_AITEM_RES		= 1509, // Use an item
		MC_SOCKET_ARUNE_RES		= 1510, // Equip a rune to my item
		MC_DESTROY_SOCKETED_RUNE_RES	= 1511, // Destroy an equipped rune
		MC_SELL_AITEM_RES		= 1512, // Sell an individual item
		MC_ENCHANT_AITEM_RES	= 1513, // Enchant an item
		MC_EVOLVE_AITEM_RES		= 1514, // Evolve an item
		MC_SYS_LIST_PRODUCT_RES	= 1515, // List all products of a group
		MC_BUY_APRODUCT_RES		= 1516, // Buy a product
		MC_EXTEND_INVENTORY_RES	= 1517, // Buy one add'l inventory slot
		MC_LIST_MISSION_RES		= 1518, // List all my missions
		MC_START_AMISSION_RES	= 1519, // Start a mission
		MC_RESOLVE_AMISSION_RES		= 1520, // Resolve a mission
		MC_RESOLVE_MISSION_TREASURE_BOX_RES    = 1521, // Resolve a mission
		MC_SEARCH_ARENA_RES		= 1522, // Enlist arena opponents
		MC_RESET_ARENA_RES		= 1523, // Reset arena opponents
		MC_START_AARENA_RES		= 1524, // Start an arena battle
		MC_RESOLVE_AARENA_RES	= 1525, // Resolve an arena battle
		MC_LIST_ARENA_HISTORY_RES	= 1526, // List battle history
		MC_LIST_ARENA_RANK_RES		= 1527, // List battle rank
		MC_CHECK_CHAR_TRAIN_RES		= 1528, // Check my character's trainings
		MC_START_ATTR_TRAIN_RES		= 1529, // Start attribute training
		MC_FINISH_ATTR_TRAIN_RES	= 1530, // Finish attribute training
		MC_RESET_ATTR_TRAIN_RES		= 1531, // Reset attribute training
		MC_USE_SPEC_TRAIN_RES		= 1532, // Use special training
		MC_RESET_SPEC_TRAIN_RES		= 1533, // Reset special training
		MC_FORGE_AITEM_RES			= 1534, // Forge an item
		MC_RESET_ANVIL_POWER_RES	= 1535, // Reset anvil power
		MC_RESOLVE_ACCOUNT_EVENT_RES	= 1536, // Resolve an account event
		MC_GET_BADGE_RES			= 1537, // Get a badge
		/// <summary>
		/// The three notifications 1538 to 1540 have no request counterpart. From here on,
		/// responses sit 503 above their request: CM_LIST_RANK_REQ 1038 pairs with MC_LIST_RANK_RES
		/// 1541.
		/// </summary>
		MC_LEVEL_UP_ACCOUNT_NTF		= 1538, // Notifies that account has level-uped
		MC_LEVEL_UP_CHARACTERT_NTF	= 1539, // Notifies that character has level-uped
		MC_BADGE_ACCQUIRED_NTF		= 1540, // Notifies that a badge has been unlocked
		/// <summary>
		/// This is 1038 + 503. The extra 3 comes from the three notifications just above.
		/// </summary>
		MC_LIST_RANK_RES			= 1541, // List all ranks
		MC_CHECK_ASSASSIN_MODE_RES	= 1542, // Check assassin mode
		MC_START_AASSASSIN_RES		= 1543, // Start an assassin
		MC_RESOLVE_AASSASSIN_RES	= 1544, // Resolve an assassin
		MC_SOCKET_ASKILL_RES		= 1545, // Socket an active skill
		MC_ENCHANT_ASKILL_RES		= 1546, // Enchant an active skill
		MC_START_ASYNC_MATCH_RES	= 1547, // Start an async match
		MC_RESOLVE_ASYNC_MATCH_RES	= 1548, // Resolve an async match
		MC_CHECK_TOURNEY_RES		= 1549, // Check tournaments on-going
		MC_START_TOURNEY_RES		= 1550, // Start a tournament
		MC_START_TOURNEY_MATCH_RES	= 1551, // Start a tournament match
		MC_RESOLVE_TOURNEY_MATCH_RES	= 1552, // Resolve a tournament match
		MC_RESOLVE_TOURNEY_RES		= 1553, // Resolve a tournament
		MC_QUEUE_QUICK_MATCH_RES	= 1554, // Regiser a quick match
		MC_CANCEL_QUICK_MATCH_RES	= 1555, // Cancel quick matching
		/// <summary>
		/// Another three notifications, 1556 to 1558, have no request. They push the offset to 506:
		/// CM_START_ACHAR_MISSION_REQ 1053 pairs with MC_START_ACHAR_MISSION_RES 1559.
		/// </summary>
		MC_QUICK_MATCH_CANCEL_NTF	= 1556, // Quick matching is cancelled
		MC_QUICK_MATCH_START_NTF	= 1557, // Quick matching hs started
		MC_QUICK_MATCH_RESULT_NTF	= 1558, // Quick matching has finished
		/// <summary>
		/// This is 1053 + 506, and the offset stays 506 through MC_RETRIEVE_INFO_RES 1587.
		/// </summary>
		MC_START_ACHAR_MISSION_RES		= 1559, // Start a character mission
		MC_RESOLVE_ACHAR_MISSION_RES		= 1560, // Resolve a character mission
		MC_LIST_BOX_RES					= 1561,
		MC_UNLOCK_BOX_RES				= 1562,
		MC_RESOLVE_BOX_RES				= 1563,
		MC_TEST_GET_BOX_RES				= 1564,
		MC_TEST_NEW_ITEM_RES			= 1565,
		MC_LIST_MAIL_RES				= 1566,
		MC_RESOLVE_AMAIL_RES			= 1567,
		MC_ISSUE_APURCHASE_RES			= 1568,
		MC_RESOLVE_APURCHASE_RES		= 1569,
		MC_REGISTER_PUSH_RES			= 1570, // Register push notification token 
		MC_CHECK_REWARD_RES				= 1571, // Check rewards
		MC_RESOLVE_SUM_ATTENDANCE_RES	= 1572, // Resolve summer attendance
		MC_LIST_HISTORY_ASYNC_MATCH_RES	= 1573, // List async match history
		MC_LIST_HISTORY_TOURNEY_RES		= 1574, // List tourney history
		MC_DELETE_ACCOUNT_RES			= 1575, // Delet account for test members
		MC_LIST_PRIVATE_PRODUCT_RES		= 1576, // List dedicated products
		MC_BUY_APRIVATE_PRODUCT_RES		= 1577, // Buy a dedicated product
		MC_CHECK_QUEST_RES				= 1578, // Check quests
		MC_RESOLVE_QUEST_RES			= 1579, // Resolve a quest
		MC_SET_ACCOUNT_CUSTOM_RES		= 1580, // Set a custom key-value pair 
		MC_POPUP_PRODUCT_RES			= 1581, // Popup an offer
		MC_LIST_ACCOUNT_SHOP_LIMIT_RES	= 1582, // List account shop limits
		MC_START_AD_RES					= 1583, // Start to view advertisement
		MC_RESOLVE_AD_RES				= 1584, // Resolve advertises
		MC_LIST_ACCOUNT_AD_RES			= 1585, // list advertisements of the account
		/// <summary>
		/// MC_PACKET_TEST_RES 1586 is the last code that has a method on IMSToCLHandler. The room
		/// codes below have none there.
		/// </summary>
		MC_PACKET_TEST_RES				= 1586, // Materia packet test

        /// <summary>
        /// Room responses and notifications are interleaved. The *_NTF codes 1592 to 1599 sit
        /// between the create/join/leave responses and the chat/ready/kick responses.
        /// </summary>
        MC_RETRIEVE_INFO_RES = 1587,
        MC_ROOM_CREATE_OR_JOIN_RES = 1588,
        MC_ROOM_CREATE_RES = 1589,
        MC_ROOM_JOIN_RES = 1590,
        MC_ROOM_LEAVE_RES = 1591,
        /// <summary>
        /// The room notifications 1592 to 1599 arrive without a matching request, so a receiver
        /// cannot pair them with a pending call.
        /// </summary>
        MC_ROOM_ENTER_NTF = 1592,
        MC_ROOM_LEAVE_NTF = 1593,
        MC_ROOM_CHAT_NTF = 1594,
        MC_ROOM_READY_NTF = 1595,
        MC_ROOM_TEAM_CHANGED_NTF = 1596,
        MC_ROOM_OP_CHANGED_NTF = 1597,
        MC_ROOM_START_NTF = 1598,
        MC_ROOM_RESULT_NTF = 1599,

        /// <summary>
        /// Room chat and the codes after it break the offset again. CM_ROOM_CHAT_REQ 1086 pairs
        /// with 1600, an offset of 514, because the eight notifications above come before it.
        /// </summary>
        MC_ROOM_CHAT_RES = 1600,
        MC_ROOM_READY_RES = 1601,
        MC_ROOM_KICK_RES = 1602,
        MC_ROOM_TEAM_CHANGE_RES = 1603,
        /// <summary>
        /// The missing underscore before RES is part of the name. Use it as spelled, matching
        /// CM_ROOM_ADD_NPCREQ.
        /// </summary>
        MC_ROOM_ADD_NPCRES = 1604,

    }


	/// <summary>
	/// Codes the client sends, returned as ushort from ISend.GetPacketId. Values must be unique,
	/// and a new one must not land inside the 1500+ range that Recv uses.
	/// </summary>
	public enum Send
	{
		/// <summary>
		/// Requests start at 1000 and run without gaps up to 1090.
		/// </summary>
		CM_VERSION_CHECK_REQ	= 1000, // Do a version check
		CM_RESUME_REQ			= 1001, // Resume a session
		CM_LOGIN_REQ			= 1002, // Request login
		CM_LINK_ACCOUNT_REQ		= 1003, // Link my account to a login method
		CM_CHANGE_NICKNAME_REQ	= 1004, // Change my nickname
		CM_KEEP_ALIVE_REQ		= 1005, // Keep my connection alive
		CM_LIST_CHARACTER_REQ	= 1006, // Request character list
		CM_SELECT_CHARACTER_REQ	= 1007, // Choose one of my characters
		CM_LIST_INVENTORY_REQ	= 1008, // List my inventory
		CM_USE_AITEM_REQ		= 1009, // Use an item
		CM_SOCKET_ARUNE_REQ		= 1010, // Equip a rune to my item
		CM_DESTROY_SOCKETED_RUNE_REQ	= 1011, // Destroy an equipped rune
		CM_SELL_AITEM_REQ		= 1012, // Sell an individual item
		CM_ENCHANT_AITEM_REQ	= 1013, // Enchant an item
		CM_EVOLVE_AITEM_REQ		= 1014, // Evolve an item
		CM_SYS_LIST_PRODUCT_REQ	= 1015, // List all products of a group
		CM_BUY_APRODUCT_REQ		= 1016, // Buy a product
		CM_EXTEND_INVENTORY_REQ	= 1017, // Buy one add'l inventory slot
		CM_LIST_MISSION_REQ		= 1018, // List all my missions
		CM_START_AMISSION_REQ	= 1019, // Start a mission
		CM_RESOLVE_AMISSION_REQ	= 1020, // Resolve a mission
		CM_RESOLVE_MISSION_TREASURE_BOX_REQ	= 1021, // Resolve a mission
		CM_SEARCH_ARENA_REQ		= 1022, // Enlist arena opponents
		CM_RESET_ARENA_REQ		= 1023, // Reset arena opponents
		CM_START_AARENA_REQ		= 1024, // Start an arena battle
		CM_RESOLVE_AARENA_REQ	= 1025, // Resolve an arena battle
		CM_LIST_ARENA_HISTORY_REQ	= 1026, // List battle history
		CM_LIST_ARENA_RANK_REQ		= 1027, // List battle rank
		CM_CHECK_CHAR_TRAIN_REQ		= 1028, // Check my character's trainings
		CM_START_ATTR_TRAIN_REQ		= 1029, // Start attribute training
		CM_FINISH_ATTR_TRAIN_REQ	= 1030, // Finish attribute training
		CM_RESET_ATTR_TRAIN_REQ		= 1031, // Reset attribute training
		CM_USE_SPEC_TRAIN_REQ		= 1032, // Use special training
		CM_RESET_SPEC_TRAIN_REQ		= 1033, // Reset special training
		CM_FORGE_AITEM_REQ			= 1034, // Forge an item
		CM_RESET_ANVIL_POWER_REQ	= 1035, // Reset anvil power
		CM_RESOLVE_ACCOUNT_EVENT_REQ	= 1036, // Resolve an account event
		CM_GET_BADGE_REQ			= 1037, // Get a badge
		CM_LIST_RANK_REQ			= 1038, // Rank listing
		CM_CHECK_ASSASSIN_MODE_REQ	= 1039, // Check assassin mode
		CM_START_AASSASSIN_REQ		= 1040, // Start an assassin
		CM_RESOLVE_AASSASSIN_REQ	= 1041, // Resolve an assassin
		CM_SOCKET_ASKILL_REQ		= 1042, // Socket an active skill
		CM_ENCHANT_ASKILL_REQ		= 1043, // Enchant an active skill
		CM_START_ASYNC_MATCH_REQ	= 1044, // Start an async match
		CM_RESOLVE_ASYNC_MATCH_REQ	= 1045, // Resolve an async match
		CM_CHECK_TOURNEY_REQ		= 1046, // Check tournaments on-going
		CM_START_TOURNEY_REQ		= 1047, // Start a tournament
		CM_START_TOURNEY_MATCH_REQ	= 1048, // Start a tournament match
		CM_RESOLVE_TOURNEY_MATCH_REQ	= 1049, // Resolve a tournament match
		CM_RESOLVE_TOURNEY_REQ		= 1050, // Resolve a tournament
		CM_QUEUE_QUICK_MATCH_REQ	= 1051, // Regiser a quick match
		CM_CANCEL_QUICK_MATCH_REQ	= 1052, // Cancel quick matching
		CM_START_ACHAR_MISSION_REQ		= 1053, // Start a character mission
		CM_RESOLVE_ACHAR_MISSION_REQ	= 1054, // Resolve a character mission
		/// <summary>
		/// The box, mail and purchase requests 1055 to 1063 carry no description. Their meaning
		/// rests only on the names.
		/// </summary>
		CM_LIST_BOX_REQ					= 1055,
		CM_UNLOCK_BOX_REQ				= 1056,
		CM_RESOLVE_BOX_REQ				= 1057,
		CM_TEST_GET_BOX_REQ				= 1058,
		CM_TEST_NEW_ITEM_REQ			= 1059,
		CM_LIST_MAIL_REQ				= 1060,
		CM_RESOLVE_AMAIL_REQ			= 1061,
		CM_ISSUE_APURCHASE_REQ			= 1062,
		CM_RESOLVE_APURCHASE_REQ		= 1063,
		CM_REGISTER_PUSH_REQ			= 1064, // Register push notification token 
		CM_CHECK_REWARD_REQ				= 1065, // Check rewards
		CM_RESOLVE_SUM_ATTENDANCE_REQ	= 1066, // Resolve summer attendance
		CM_LIST_HISTORY_ASYNC_MATCH_REQ	= 1067, // List async match history
		CM_LIST_HISTORY_TOURNEY_REQ		= 1068, // List tourney history
		CM_DELETE_ACCOUNT_REQ			= 1069, // Delet account for test members
		CM_LIST_PRIVATE_PRODUCT_REQ		= 1070, // List dedicated products
		CM_BUY_APRIVATE_PRODUCT_REQ		= 1071, // Buy a dedicated product
		CM_CHECK_QUEST_REQ				= 1072, // Check quests
		CM_RESOLVE_QUEST_REQ			= 1073, // Resolve a quest
		CM_SET_ACCOUNT_CUSTOM_REQ		= 1074, // Set a custom key-value pair 
		CM_POPUP_PRODUCT_REQ			= 1075, // Popup an offer
		CM_LIST_ACCOUNT_SHOP_LIMIT_REQ	= 1076, // List account shop limits
		CM_START_AD_REQ					= 1077, // Start to view advertisement
		CM_RESOLVE_AD_REQ				= 1078, // Resolve advertises
		CM_LIST_ACCOUNT_AD_REQ			= 1079, // list advertisements of the account
		CM_PACKET_TEST_REQ				= 1080, // Materia packet test

        CM_RETRIEVE_INFO_REQ = 1081,
        CM_ROOM_CREATE_OR_JOIN_REQ = 1082,
        CM_ROOM_CREATE_REQ = 1083,
        CM_ROOM_JOIN_REQ = 1084,
        CM_ROOM_LEAVE_REQ = 1085,
        CM_ROOM_CHAT_REQ = 1086,
        CM_ROOM_READY_REQ = 1087,
        CM_ROOM_KICK_REQ = 1088,
        CM_ROOM_TEAM_CHANGE_REQ = 1089,
        /// <summary>
        /// This is the last request code, 1090, and it pairs with MC_ROOM_ADD_NPCRES 1604.
        /// </summary>
        CM_ROOM_ADD_NPCREQ = 1090,
    }

	/// <summary>
	/// This is the return type of every IMSToCLHandler method. It has three values, so test for
	/// RESULT_TRUE explicitly. A plain nonzero check would also accept RESULT_NOT_IMPLEMENTED (-1).
	/// </summary>
	public enum Result
	{
		/// <summary>
		/// Kept at -1 so that it stays apart from the two boolean-like values 0 and 1.
		/// </summary>
		RESULT_NOT_IMPLEMENTED	= -1,
		RESULT_FALSE			= 0,
		RESULT_TRUE				= 1,
	}


	/// <summary>
	/// Game types are banded by hundreds: PvE uses 100 and up, PvP uses 200 and up. Each band ends
	/// with an *_END marker one past its last real type.
	/// </summary>
	public enum EGameType
	{
		GT_PVE_DEFAULT			= 100,
		GT_PVE_SURVIVAL			= 101,
		/// <summary>
		/// This is an exclusive upper bound, so valid PvE types are 100 and 101. A new PvE type
		/// goes here and moves GT_PVE_END up by one.
		/// </summary>
		GT_PVE_END				= 102,

		GT_PVP_DEFAULT			= 200,
		GT_PVP_TEAM_DEATHMATCH	= 201,
		GT_PVP_DEATHMATCH		= 202,
		/// <summary>
		/// This is an exclusive upper bound, so valid PvP types are 200 to 202. A new PvP type must
		/// keep GT_PVP_END as the last value in the band.
		/// </summary>
		GT_PVP_END				= 203,
	}

	/// <summary>
	/// Levels 1 to 5 are NPC tiers and 0 is the user entry. TT_NPC_MAX 6 is one past the last
	/// level, so it works as an array size or loop bound.
	/// </summary>
	public enum ENPCType
	{
		/// <summary>
		/// This is zero, so a default-initialised ENPCType reads as TT_NPC_USER.
		/// </summary>
		TT_NPC_USER		= 0,
		TT_NPC_LEVEL_1	= 1,
		TT_NPC_LEVEL_2	= 2,
		TT_NPC_LEVEL_3	= 3,
		TT_NPC_LEVEL_4	= 4,
		TT_NPC_LEVEL_5	= 5,
		/// <summary>
		/// This is an exclusive bound, so it should never be sent as a real NPC type.
		/// </summary>
		TT_NPC_MAX		= 6,
	}

	/// <summary>
	/// RT_ROOM_END 1 marks the end of the regular room types, so only 0 is a regular type today.
	/// The test type sits far outside that range.
	/// </summary>
	public enum ERoomType
	{
		RT_ROOM_DEFAULT	= 0,
		RT_ROOM_END		= 1,
		/// <summary>
		/// 65535 is the largest ushort, which keeps the test room clear of any growth in the
		/// regular range.
		/// </summary>
		RT_ROOM_TEST	= 65535,
	}

	/// <summary>
	/// Team 0 means no team. Real teams are 1 to 5, and TT_TEAM_MAX 6 is one past the last, usable
	/// as an array size.
	/// </summary>
	public enum ETeamType
	{
		/// <summary>
		/// This is zero, so a default-initialised ETeamType means no team rather than red.
		/// </summary>
		TT_TEAM_NONE	= 0,
		TT_TEAM_RED		= 1,
		TT_TEAM_BLUE	= 2,
		TT_TEAM_YELLOW	= 3,
		TT_TEAM_BLACK	= 4,
		TT_TEAM_WHITE	= 5,
		/// <summary>
		/// This is an exclusive bound, so it is not a valid team to assign.
		/// </summary>
		TT_TEAM_MAX		= 6,
	}


	/// <summary>
	/// The client implements this interface to handle incoming packets, one method per Recv code.
	/// Each method returns a Result, and the regions follow the feature groups of the Recv enum.
	/// Adding a method here breaks every implementer until they add it too.
	/// </summary>
	public interface IMSToCLHandler
	{
		#region Default

		// Handles MC_VERSION_CHECK_RES
		Result On_MC_VersionCheckRes(Recv_MC_VersionCheckRes packet);
		
		// Handles MC_RESUME_RES
		Result On_MC_ResumeRes(Recv_MC_ResumeRes packet);
		
		// Handles MC_LOGIN_RES
		Result On_MC_LoginRes(Recv_MC_LoginRes packet);

		// Handles MC_LINK_ACCOUNT_RES
		Result On_MC_LinkAccountRes(Recv_MC_LinkAccountRes packet);

		// Handles MC_CHANGE_NICKNAME_RES
		Result On_MC_ChangeNicknameRes(Recv_MC_ChangeNicknameRes packet);

		// Handles MC_KEEP_ALIVE_RES
		Result On_MC_KeepAliveRes(Recv_MC_KeepAliveRes packet);

		// Handles MC_LIST_CHARACTER_RES
		Result On_MC_ListCharacterRes(Recv_MC_ListCharacterRes packet);

		// Handles MC_SELECT_CHARACTER_RES
		Result On_MC_SelectCharacterRes(Recv_MC_SelectCharacterRes packet);
		
		#endregion Default



		#region MyItem

		// Handles MC_LIST_INVENTORY_RES
		Result On_MC_ListInventoryRes(Recv_MC_ListInventoryRes packet);

		// Handles MC_USE_AITEM_RES
		Result On_MC_UseAItemRes(Recv_MC_UseAItemRes packet);

		// Handles MC_SOCKET_ARUNE_RES
		Result On_MC_SocketARuneRes(Recv_MC_SocketARuneRes packet);

		// Handles MC_DESTROY_SOCKETED_RUNE_RES
		Result On_MC_DestroySocketedRuneRes(Recv_MC_DestroySocketedRuneRes packet);

		// Handles MC_SELL_AITEM_RES
		Result On_MC_SellAItemRes(Recv_MC_SellAItemRes packet);

		// Handles MC_ENCHANT_AITEM_RES
		Result On_MC_EnchantAItemRes(Recv_MC_EnchantAItemRes packet);

		// Handles MC_EVOLVE_AITEM_RES
		Result On_MC_EvolveAItemRes(Recv_MC_EvolveAItemRes packet);
		
		
		#endregion MyItem



		#region Shop

		// Handles MC_SYS_LIST_PRODUCT_RES
		Result On_MC_Sys_ListProductRes(Recv_MC_Sys_ListProductRes packet);
		
		// Handles MC_BUY_APRODUCT_RES
		Result On_MC_BuyAProductRes(Recv_MC_BuyAProductRes packet);

		// Handles MC_EXTEND_INVENTORY_RES
		Result On_MC_ExtendInventoryRes(Recv_MC_ExtendInventoryRes packet);
		
		
		#endregion Shop



		#region Mission

		// Handles MC_LIST_MISSION_RES
		Result On_MC_ListMissionRes(Recv_MC_ListMissionRes packet);

		// Handles MC_START_AMISSION_RES
		Result On_MC_StartAMissionRes(Recv_MC_StartAMissionRes packet);

		// Handles MC_RESOLVE_AMISSION_RES
		Result On_MC_ResolveAMissionRes(Recv_MC_ResolveAMissionRes packet);

		// Handles MC_RESOLVE_MISSION_TREASURE_BOX_RES
		Result On_MC_ResolveMissionTreasureBoxRes(Recv_MC_ResolveMissionTreasureBoxRes packet);
		
		
		#endregion Mission



		#region Arena

		// Handles MC_SEARCH_ARENA_RES
		Result On_MC_SearchArenaRes(Recv_MC_SearchArenaRes packet);

		// Handles MC_RESET_ARENA_RES
		Result On_MC_ResetArenaRes(Recv_MC_ResetArenaRes packet);

		// Handles MC_START_AARENA_RES
		Result On_MC_StartAArenaRes(Recv_MC_StartAArenaRes packet);

		// Handles MC_RESOLVE_AARENA_RES
		Result On_MC_ResolveAArenaRes(Recv_MC_ResolveAArenaRes packet);

		// Handles MC_LIST_ARENA_HISTORY_RES
		Result On_MC_ListArenaHistoryRes(Recv_MC_ListArenaHistoryRes packet);

		// Handles MC_LIST_ARENA_RANK_RES
		Result On_MC_ListArenaRankRes(Recv_MC_ListArenaRankRes packet);

		
		#endregion Arena



		#region Train
	
		// Handles MC_CHECK_CHAR_TRAIN_RES
		Result On_MC_CheckCharTrainRes(Recv_MC_CheckCharTrainRes packet);
		
		// Handles MC_START_ATTR_TRAIN_RES
		Result On_MC_StartAttrTrainRes(Recv_MC_StartAttrTrainRes packet);
		
		// Handles MC_FINISH_ATTR_TRAIN_RES
		Result On_MC_FinishAttrTrainRes(Recv_MC_FinishAttrTrainRes packet);
		
		// Handles MC_RESET_ATTR_TRAIN_RES
		Result On_MC_ResetAttrTrainRes(Recv_MC_ResetAttrTrainRes packet);
		
		// Handles MC_USE_SPEC_TRAIN_RES
		Result On_MC_UseSpecTrainRes(Recv_MC_UseSpecTrainRes packet);
		
		// Handles MC_RESET_SPEC_TRAIN_RES
		Result On_MC_ResetSpecTrainRes(Recv_MC_ResetSpecTrainRes packet);
		
		// Handles MC_FORGE_AITEM_RES
		Result On_MC_ForgeAItemRes(Recv_MC_ForgeAItemRes packet);
		
		// Handles MC_RESET_ANVIL_POWER_RES
		Result On_MC_ResetAnvilPowerRes(Recv_MC_ResetAnvilPowerRes packet);
		
		
		#endregion Train



		#region Badge

		// Handles MC_RESOLVE_ACCOUNT_EVENT_RES
		Result On_MC_ResolveAccountEventRes(Recv_MC_ResolveAccountEventRes packet);

		// Handles MC_GET_BADGE_RES
		Result On_MC_GetBadgeRes(Recv_MC_GetBadgeRes packet);

		// Handles MC_LEVEL_UP_ACCOUNT_NTF
		Result On_MC_LevelUpAccountNtf(Recv_MC_LevelUpAccountNtf packet);

		// Handles MC_LEVEL_UP_CHARACTERT_NTF
		Result On_MC_LevelUpCharactertNtf(Recv_MC_LevelUpCharactertNtf packet);

		// Handles MC_BADGE_ACCQUIRED_NTF
		Result On_MC_BadgeAccquiredNtf(Recv_MC_BadgeAccquiredNtf packet);
		
		#endregion Badge



		#region Ranking

		// Handles MC_LIST_RANK_RES
		Result On_MC_ListRankRes(Recv_MC_ListRankRes packet);
		
		#endregion Ranking



		#region Assassin

		// Handles MC_CHECK_ASSASSIN_MODE_RES
		Result On_MC_CheckAssassinModeRes(Recv_MC_CheckAssassinModeRes packet);

		// Handles MC_START_AASSASSIN_RES
		Result On_MC_StartAAssassinRes(Recv_MC_StartAAssassinRes packet);

		// Handles MC_RESOLVE_AASSASSIN_RES
		Result On_MC_ResolveAAssassinRes(Recv_MC_ResolveAAssassinRes packet);
		

		#endregion Assassin



		#region Equipment

		// Handles MC_SOCKET_ASKILL_RES
		Result On_MC_SocketASkillRes(Recv_MC_SocketASkillRes packet);

		// Handles MC_ENCHANT_ASKILL_RES
		Result On_MC_EnchantASkillRes(Recv_MC_EnchantASkillRes packet);


		#endregion Equipment



		#region Match

		// Handles MC_START_ASYNC_MATCH_RES
		Result On_MC_StartAsyncMatchRes(Recv_MC_StartAsyncMatchRes packet);

		// Handles MC_RESOLVE_ASYNC_MATCH_RES
		Result On_MC_ResolveAsyncMatchRes(Recv_MC_ResolveAsyncMatchRes packet);

		// Handles MC_CHECK_TOURNEY_RES
		Result On_MC_CheckTourneyRes(Recv_MC_CheckTourneyRes packet);

		// Handles MC_START_TOURNEY_RES
		Result On_MC_StartTourneyRes(Recv_MC_StartTourneyRes packet);

		// Handles MC_START_TOURNEY_MATCH_RES
		Result On_MC_StartTourneyMatchRes(Recv_MC_StartTourneyMatchRes packet);

		// Handles MC_RESOLVE_TOURNEY_MATCH_RES
		Result On_MC_ResolveTourneyMatchRes(Recv_MC_ResolveTourneyMatchRes packet);

		// Handles MC_RESOLVE_TOURNEY_RES
		Result On_MC_ResolveTourneyRes(Recv_MC_ResolveTourneyRes packet);

		// Handles MC_QUEUE_QUICK_MATCH_RES
		Result On_MC_QueueQuickMatchRes(Recv_MC_QueueQuickMatchRes packet);

		// Handles MC_CANCEL_QUICK_MATCH_RES
		Result On_MC_CancelQuickMatchRes(Recv_MC_CancelQuickMatchRes packet);

		// Handles MC_QUICK_MATCH_CANCEL_NTF
		Result On_MC_QuickMatchCancelNtf(Recv_MC_QuickMatchCancelNtf packet);

		// Handles MC_QUICK_MATCH_START_NTF
		Result On_MC_QuickMatchStartNtf(Recv_MC_QuickMatchStartNtf packet);

		// Handles MC_QUICK_MATCH_RESULT_NTF
		Result On_MC_QuickMatchResultNtf(Recv_MC_QuickMatchResultNtf packet);


		#endregion Match



		#region CharacterMission
		
		// Handles MC_START_ACHAR_MISSION_RES
		Result On_MC_StartACharMissionRes(Recv_MC_StartACharMissionRes packet);
		
		// Handles MC_RESOLVE_ACHAR_MISSION_RES
		Result On_MC_ResolveACharMissionRes(Recv_MC_ResolveACharMissionRes packet);


		#endregion CharacterMission
		
		
		
		#region Box
		
		// Handles MC_LIST_BOX_RES
		Result On_MC_ListBoxRes(Recv_MC_ListBoxRes packet);
		
		// Handles MC_UNLOCK_BOX_RES
		Result On_MC_UnlockBoxRes(Recv_MC_UnlockBoxRes packet);
		
		// Handles MC_RESOLVE_BOX_RES
		Result On_MC_ResolveBoxRes(Recv_MC_ResolveBoxRes packet);

		// Handles MC_TEST_GET_BOX_RES
		Result On_MC_Test_GetBoxRes(Recv_MC_Test_GetBoxRes packet);

		// Handles MC_TEST_NEW_ITEM_RES
		Result On_MC_Test_NewItemRes(Recv_MC_Test_NewItemRes packet);
		#endregion Box



		#region Mail
		
		// Handles MC_LIST_MAIL_RES
		Result On_MC_ListMailRes(Recv_MC_ListMailRes packet);

		// Handles MC_RESOLVE_AMAIL_RES
		Result On_MC_ResolveAMailRes(Recv_MC_ResolveAMailRes packet);
		#endregion Mail



		#region Purchase
		
		// Handles MC_ISSUE_APURCHASE_RES
		Result On_MC_IssueAPurchaseRes(Recv_MC_IssueAPurchaseRes packet);

		// Handles MC_RESOLVE_APURCHASE_RES
		Result On_MC_ResolveAPurchaseRes(Recv_MC_ResolveAPurchaseRes packet);
		
		#endregion Purchase



		#region Push

		// Handles MC_REGISTER_PUSH_RES
		Result On_MC_RegisterPushRes(Recv_MC_RegisterPushRes packet);
		
		#endregion Push



		#region Event

		// Handles MC_CHECK_REWARD_RES
		Result On_MC_CheckRewardRes(Recv_MC_CheckRewardRes packet);

		// Handles MC_RESOLVE_SUM_ATTENDANCE_RES
		Result On_MC_ResolveSumAttendanceRes(Recv_MC_ResolveSumAttendanceRes packet);

		#endregion Event



		#region History

		// Handles MC_LIST_HISTORY_ASYNC_MATCH_RES
		Result On_MC_ListHistoryAsyncMatchRes(Recv_MC_ListHistoryAsyncMatchRes packet);

		// Handles MC_LIST_HISTORY_TOURNEY_RES
		Result On_MC_ListHistoryTourneyRes(Recv_MC_ListHistoryTourneyRes packet);
		
		#endregion History


		#region Test

		// Handles MC_DELETE_ACCOUNT_RES
		Result On_MC_DeleteAccountRes(Recv_MC_DeleteAccountRes packet);
		#endregion Test



		#region PrivateShop
		
		// Handles MC_LIST_PRIVATE_PRODUCT_RES
		Result On_MC_ListPrivateProductRes(Recv_MC_ListPrivateProductRes packet);
		
		// Handles MC_BUY_APRIVATE_PRODUCT_RES
		Result On_MC_BuyAPrivateProductRes(Recv_MC_BuyAPrivateProductRes packet);

		#endregion PrivateShop
		
		
		
		#region Quest
		
		// Handles MC_CHECK_QUEST_RES
		Result On_MC_CheckQuestRes(Recv_MC_CheckQuestRes packet);
		
		// Handles MC_RESOLVE_QUEST_RES
		Result On_MC_ResolveQuestRes(Recv_MC_ResolveQuestRes packet);
		#endregion Quest



		#region CustomPopup
		
		// Handles MC_SET_ACCOUNT_CUSTOM_RES
		Result On_MC_SetAccountCustomRes(Recv_MC_SetAccountCustomRes packet);
		
		// Handles MC_POPUP_PRODUCT_RES
		Result On_MC_PopupProductRes(Recv_MC_PopupProductRes packet);
		
		// Handles MC_LIST_ACCOUNT_SHOP_LIMIT_RES
		Result On_MC_ListAccountShopLimitRes(Recv_MC_ListAccountShopLimitRes packet);

		#endregion CustomPopup



		#region Advertisement

		// Handles MC_START_AD_RES
		Result On_MC_StartAdRes(Recv_MC_StartAdRes packet);
		
		// Handles MC_RESOLVE_AD_RES
		Result On_MC_ResolveAdRes(Recv_MC_ResolveAdRes packet);
		
		// Handles MC_LIST_ACCOUNT_AD_RES
		Result On_MC_ListAccountAdRes(Recv_MC_ListAccountAdRes packet);
		
		#endregion Advertisement



		// Handles MC_PACKET_TEST_RES
		Result On_MC_PacketTestRes(Recv_MC_PacketTestRes packet);
	}

	/// <summary>
	/// Error codes returned by the server. They are grouped in bands: 100s for authentication, 200s
	/// for bad parameters, 300s for resources, 400s for access, 500s for the database, 1100s for
	/// missing requirements, 1200s for sequence errors, then 2000 and up for each feature. A new
	/// code belongs in its feature's band.
	/// </summary>
	public enum Error
	{
		/// <summary>
		/// Zero means success, so a default-initialised Error reads as SUCCESS.
		/// </summary>
		SUCCESS	= 0,
		ERR_GENERAL	= 1,	// not used yet
		ERR_NOT_IMPLEMENTED	= 2,
		ERR_SESSION_SERVER = 3,
		/// <summary>
		/// Returned when a request arrives while another one is still pending.
		/// </summary>
		ERR_HAS_PENDING_REQUEST = 4,

		// Packet class specific
		ERR_PARSING_ERROR		= 99,

		// Authentication
		ERR_ALREADY_LOGGED_IN	= 100,
		/// <summary>
		/// The existing comment says this code is unused. The version check still has its own
		/// request and response pair.
		/// </summary>
		ERR_WRONG_VERSION		= 101,	// Not used
		/// <summary>
		/// Korean comment: the session server force-logs-out an arbitrary account.
		/// </summary>
		ERR_FORCE_DISCONNECT_INACTIVE_ACCOUNT = 102,	// Session Server가 임의 계정을 강제 로그아웃 시킴
	
		/// <summary>
		/// Codes 103 to 106 continue the authentication band after the forced-disconnect code.
		/// </summary>
		ERR_SESSION_NOT_FOUND	= 103,
		ERR_WRONG_PASSWORD		= 104,
		ERR_WRONG_ACCESS_TOKEN	= 105,
		ERR_ACCOUNT_NOT_AVAILABLE	= 106,
	
		/// <summary>
		/// The 150s are refusals tied to external login types, separate from the plain 100s
		/// failures.
		/// </summary>
		ERR_ACCESS_DENIED_WRONG_EXTERNAL_LOGIN_TYPE	= 150,
		ERR_ACCESS_DENIED_HAS_GOOGLE_ID	= 151,
		ERR_ACCESS_DENIED_HAS_FB_ID		= 152,


		// 200 : When detect the wrong packet contents
		ERR_WRONG_PARAMETER_ACCT_NAME	= 200,
		/// <summary>
		/// These are numbered slots for whichever parameter of the failing request was wrong. Which
		/// field each number names depends on the request.
		/// </summary>
		ERR_WRONG_PARAMETER_1			= 201,
		ERR_WRONG_PARAMETER_2			= 202,
		ERR_WRONG_PARAMETER_3			= 203,
		ERR_WRONG_PARAMETER_4			= 204,
		ERR_WRONG_PARAMETER_5			= 205,
		ERR_WRONG_PARAMETER_COST		= 206,
		/// <summary>
		/// This is the catch-all that closes the 200 band. Specific parameter codes go below 299.
		/// </summary>
		ERR_WRONG_PARAMETER				= 299,

		// resources
		ERR_RESOURCE_NOT_FOUND	= 300,
		/// <summary>
		/// SOURCE and TARGET name which side of a two-object operation could not be found.
		/// </summary>
		ERR_RESOURCE_NOT_FOUND_SOURCE	= 301,
		ERR_RESOURCE_NOT_FOUND_TARGET	= 302,
		ERR_RESOURCE_NOT_AVAILABLE	= 303,

		// accesses
		ERR_ACCESS_DENIED		= 400,
		/// <summary>
		/// Like the resource codes, SOURCE and TARGET tell which object the access check failed on.
		/// </summary>
		ERR_ACCESS_DENIED_PROTECTED	= 401,
		ERR_ACCESS_DENIED_SOURCE	= 402,
		ERR_ACCESS_DENIED_TARGET	= 403,

		// DB server errors
		ERR_DB_SERVER				= 500,
		/// <summary>
		/// Exceptions and warnings reported by the database server are kept apart from the generic
		/// 500.
		/// </summary>
		ERR_DB_SERVER_SQLEXCEPTION	= 501,
		ERR_DB_SERVER_SQLWARNING	= 502,

		// common
		ERR_ACCOUNT_NOT_FOUND	= 601,
		/// <summary>
		/// The common band starts at 601, and 600 is not defined.
		/// </summary>
		ERR_CHARACTER_NOT_FOUND	= 602,


		// requirements
		// 1100 : When a user does not have neccessary requirements
		ERR_INSURFFICIENT_RESOURCE		= 1100,
		/// <summary>
		/// The spelling INSURFFICIENT is part of the identifier throughout this band.
		/// </summary>
		ERR_INSURFFICIENT_GAME_MONEY	= 1101,
		ERR_INSURFFICIENT_GAME_CASH		= 1102,
		ERR_INSURFFICIENT_HONOR_POINT	= 1103,
		ERR_INSURFFICIENT_AP			= 1104,
		ERR_INSURFFICIENT_ITEM_MATERIAL	= 1105,
		ERR_INSURFFICIENT_INVENTORY		= 1106,

		ERR_INSURFFICIENT_ACCOUNT_LEVEL	= 1107,
		ERR_INSURFFICIENT_CHARACTER_LEVEL	= 1108,

		/// <summary>
		/// Korean comments: shortage of purchase tickets, and hitting the purchase limit and the
		/// item cap at the same time.
		/// </summary>
		ERR_INSURFFICIENT_SHOP_TICKET	= 1109,		// 구입권 부족
		ERR_INSURFFICIENT_SHOP_STOCK	= 1110,		// 구입제한+구입아이템 한계 동시에 걸려버린 경우


		// prerequisits
		// 1200 : When given packet sequence is wrong
		ERR_OPERATION_NOT_READY		= 1200,	// Use it when the operation is not authorized yet
		/// <summary>
		/// Returned when a request is repeated after it has already been processed, so a retried
		/// resolve request can report this instead of success.
		/// </summary>
		ERR_ALREADY_RESOLVED		= 1201,	// Use it when the operation has been already processed.


		// 1300 : account event
		ERR_ACCOUNT_EVENT_RAISED	= 1300,
		/// <summary>
		/// The 1300 band covers account events.
		/// </summary>
		ERR_ACCOUNT_EVENT_NOT_FOUND	= 1301,


		// 2000 : When pvp is operating
		ERR_CURRENT_CHAR_NOT_FOUND	= 2001,	// Not used
		/// <summary>
		/// 2001 is marked unused. The live PvP codes start at 2002.
		/// </summary>
		ERR_FAILED_TO_FIND_OPPONENT	= 2002,
		ERR_OPPONENT_NOT_FOUND		= 2003,
		/// <summary>
		/// Korean comment: the equipped item's duration has expired.
		/// </summary>
		ERR_EUIPPED_EXPIRED_ITEM	= 2004, // 장착 아이템 지속기간 만료

		/// <summary>
		/// Korean comments: a match existed according to the data but is missing because of the
		/// match server's state, and the assassin opponent is no longer available.
		/// </summary>
		ERR_MATCH_NOT_FOUND			= 2101,	// MD 상 매치가 있었으나, MS의 상태가 잘못되어 없는 경우
		ERR_MATCH_REVENGE_NOT_AVAILABLE	= 2102,	// 어싸신 상대 아짐


		// 3000 : PvP Room
		ERR_ROOM_ALEADY_ON_GOING	= 3001,
		/// <summary>
		/// The room band starts at 3001, and 3000 is not defined.
		/// </summary>
		ERR_ROOM_NO_SEAT			= 3002,
		ERR_ROOM_IS_FULL			= 3003,


		// 4000 : Box, Unlock
		ERR_FAILED_TO_UNLOCK		= 4001,
		/// <summary>
		/// The box band covers unlocking, opening and box inventory space.
		/// </summary>
		ERR_FAILED_TO_OPEN_BOX		= 4002,
		ERR_INSURFFICIENT_BOX_INVENTORY = 4003,
		ERR_BOX_NOT_FOUND			= 4004,


		// 4500 : Mail
		ERR_MAIL_NOT_FOUND			= 4501,
		/// <summary>
		/// Mail failures are kept apart by cause: not found, already claimed, expired and a wrong
		/// reward.
		/// </summary>
		ERR_MAIL_ALREADY_RESOLVED	= 4502,
		ERR_MAIL_EXPIRED			= 4503,
		ERR_MAIL_WRONG_REWARD		= 4504,


		// 5000 : Tourney
		ERR_TOURNEY_ALREADY_ON_GOING = 5001,
		ERR_TOURNEY_COMPLETED	= 5002,
		/// <summary>
		/// The existing comment explains the cause: the record says ongoing while the game core
		/// holds no tournament.
		/// </summary>
		ERR_TOURNEY_ON_GOING	= 5003,	// DB with status of "ongoing" exists but GTCore says there's nothing. Maybe it's because of memory broken.


		// 6000 : Product Boxes
		ERR_PRODUCT_BOX_IS_FULL		= 6001,
		/// <summary>
		/// The product-box band starts at 6001.
		/// </summary>
		ERR_BOX_CROWN_NOT_READY		= 6002,


		// 7000 : Payment / Receipt
		ERR_TRANSACTION				= 7000,
		/// <summary>
		/// 7000 is the generic transaction error, and 7001 to 7006 narrow it down.
		/// </summary>
		ERR_TRANSACTION_NOT_FOUND	= 7001,
		ERR_TRANSACTION_ALREADY_RESOLVED = 7002,
		ERR_TRANSACTION_INVALID		= 7003,
		ERR_TRANSACTION_WRONG_PRODUCT_INDEX	= 7004,
		ERR_TRANSACTION_NOT_CONSUMED = 7005,
		ERR_TRANSACTION_CANCELED	= 7006,

		ERR_BILLING_SERVER_ERROR	= 7100,
		/// <summary>
		/// Billing server errors take the 7100s, apart from the local transaction errors in the
		/// 7000s.
		/// </summary>
		ERR_BILLING_SERVER_BILL_LOG_NOT_FOUND = 7109,


		// 7500 : Shop
		ERR_PRODUCT_NOT_FOUND		= 7501,
		/// <summary>
		/// Korean comments: blocked; wrong currency type for this product; no purchase limit set,
		/// so it cannot be reset; purchase limit hit; purchase limit exceeded.
		/// </summary>
		ERR_PRODUCT_NOT_AVAILABLE	= 7502,	// 차단
		ERR_PRODUCT_FOR_ONLY_CASH	= 7503,	// 판매상품의 경우, 특정 타입의 재화로 구입해야하는데 다른 타입의 재화로 구입하려는 경우
		ERR_PRODUCT_NOT_LIMIT		= 7504,	// 구입제한이 걸려있지 않아 초기화가 불가능.
		ERR_PRODUCT_LIMITED			= 7505,	// 구입제한에 걸림.
		ERR_PRODUCT_EXCESSED_LIMIT	= 7506,	// 구입제한을 넘어섬.
		ERR_PRODUCT_OUT_OF_DATE		= 7507,
		/// <summary>
		/// Korean comment: the purchase period expired on a product whose limit does not
		/// accumulate.
		/// </summary>
		ERR_PRODUCT_OUT_OF_DATE_LIMIT	= 7508, // 구입제한이 누적이 안되는 상품에서 구입기한이 만료된 경우


		// 8000 : Evolve
		ERR_EVOLVE_FAIL				= 8001,

		// 8100 : Advertisement
		ERR_AD_NOT_FOUND			= 8101,
		/// <summary>
		/// An ad can be refused either for a count limit or for timing, and each has its own code.
		/// </summary>
		ERR_AD_NOT_READY_LIMIT		= 8102,
		ERR_AD_NOT_READY_TIME		= 8103,
	}

}
