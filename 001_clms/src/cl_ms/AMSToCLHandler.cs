//AUTO-GENERATED CODE. DO NOT EDIT.

using System;

namespace cl_ms
{
	public class AMSToCLHandler : IMSToCLHandler
	{
		public virtual Result On_MC_VersionCheckRes (Recv_MC_VersionCheckRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_ResumeRes (Recv_MC_ResumeRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_LoginRes (Recv_MC_LoginRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_LinkAccountRes (Recv_MC_LinkAccountRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_ChangeNicknameRes (Recv_MC_ChangeNicknameRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_KeepAliveRes (Recv_MC_KeepAliveRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_ListCharacterRes (Recv_MC_ListCharacterRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_SelectCharacterRes (Recv_MC_SelectCharacterRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_ListInventoryRes (Recv_MC_ListInventoryRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_UseAItemRes (Recv_MC_UseAItemRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_SocketARuneRes (Recv_MC_SocketARuneRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_DestroySocketedRuneRes (Recv_MC_DestroySocketedRuneRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_SellAItemRes (Recv_MC_SellAItemRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_EnchantAItemRes (Recv_MC_EnchantAItemRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_EvolveAItemRes (Recv_MC_EvolveAItemRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_Sys_ListProductRes (Recv_MC_Sys_ListProductRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_BuyAProductRes (Recv_MC_BuyAProductRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_ExtendInventoryRes (Recv_MC_ExtendInventoryRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_ListMissionRes (Recv_MC_ListMissionRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_StartAMissionRes (Recv_MC_StartAMissionRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_ResolveAMissionRes (Recv_MC_ResolveAMissionRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_ResolveMissionTreasureBoxRes (Recv_MC_ResolveMissionTreasureBoxRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_SearchArenaRes (Recv_MC_SearchArenaRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_ResetArenaRes (Recv_MC_ResetArenaRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_StartAArenaRes (Recv_MC_StartAArenaRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_ResolveAArenaRes (Recv_MC_ResolveAArenaRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_ListArenaHistoryRes (Recv_MC_ListArenaHistoryRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_ListArenaRankRes (Recv_MC_ListArenaRankRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_CheckCharTrainRes (Recv_MC_CheckCharTrainRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_StartAttrTrainRes (Recv_MC_StartAttrTrainRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_FinishAttrTrainRes (Recv_MC_FinishAttrTrainRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_ResetAttrTrainRes (Recv_MC_ResetAttrTrainRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_UseSpecTrainRes (Recv_MC_UseSpecTrainRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_ResetSpecTrainRes (Recv_MC_ResetSpecTrainRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_ForgeAItemRes (Recv_MC_ForgeAItemRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_ResetAnvilPowerRes (Recv_MC_ResetAnvilPowerRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_ResolveAccountEventRes (Recv_MC_ResolveAccountEventRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_GetBadgeRes (Recv_MC_GetBadgeRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_LevelUpAccountNtf (Recv_MC_LevelUpAccountNtf packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_LevelUpCharactertNtf (Recv_MC_LevelUpCharactertNtf packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_BadgeAccquiredNtf (Recv_MC_BadgeAccquiredNtf packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_ListRankRes (Recv_MC_ListRankRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_CheckAssassinModeRes (Recv_MC_CheckAssassinModeRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_StartAAssassinRes (Recv_MC_StartAAssassinRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_ResolveAAssassinRes (Recv_MC_ResolveAAssassinRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_SocketASkillRes (Recv_MC_SocketASkillRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_EnchantASkillRes (Recv_MC_EnchantASkillRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_StartAsyncMatchRes (Recv_MC_StartAsyncMatchRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_ResolveAsyncMatchRes (Recv_MC_ResolveAsyncMatchRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_CheckTourneyRes (Recv_MC_CheckTourneyRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_StartTourneyRes (Recv_MC_StartTourneyRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_StartTourneyMatchRes (Recv_MC_StartTourneyMatchRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_ResolveTourneyMatchRes (Recv_MC_ResolveTourneyMatchRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_ResolveTourneyRes (Recv_MC_ResolveTourneyRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_QueueQuickMatchRes (Recv_MC_QueueQuickMatchRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_CancelQuickMatchRes (Recv_MC_CancelQuickMatchRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_QuickMatchCancelNtf (Recv_MC_QuickMatchCancelNtf packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_QuickMatchStartNtf (Recv_MC_QuickMatchStartNtf packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_QuickMatchResultNtf (Recv_MC_QuickMatchResultNtf packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_StartACharMissionRes (Recv_MC_StartACharMissionRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_ResolveACharMissionRes (Recv_MC_ResolveACharMissionRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_ListBoxRes (Recv_MC_ListBoxRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_UnlockBoxRes (Recv_MC_UnlockBoxRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_ResolveBoxRes (Recv_MC_ResolveBoxRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_Test_GetBoxRes (Recv_MC_Test_GetBoxRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_Test_NewItemRes (Recv_MC_Test_NewItemRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_ListMailRes (Recv_MC_ListMailRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_ResolveAMailRes (Recv_MC_ResolveAMailRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_IssueAPurchaseRes (Recv_MC_IssueAPurchaseRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_ResolveAPurchaseRes (Recv_MC_ResolveAPurchaseRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_RegisterPushRes (Recv_MC_RegisterPushRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_CheckRewardRes (Recv_MC_CheckRewardRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_ResolveSumAttendanceRes (Recv_MC_ResolveSumAttendanceRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_ListHistoryAsyncMatchRes (Recv_MC_ListHistoryAsyncMatchRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_ListHistoryTourneyRes (Recv_MC_ListHistoryTourneyRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_DeleteAccountRes (Recv_MC_DeleteAccountRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_ListPrivateProductRes (Recv_MC_ListPrivateProductRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_BuyAPrivateProductRes (Recv_MC_BuyAPrivateProductRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_CheckQuestRes (Recv_MC_CheckQuestRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_ResolveQuestRes (Recv_MC_ResolveQuestRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_SetAccountCustomRes (Recv_MC_SetAccountCustomRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_PopupProductRes (Recv_MC_PopupProductRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_ListAccountShopLimitRes (Recv_MC_ListAccountShopLimitRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_StartAdRes (Recv_MC_StartAdRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_ResolveAdRes (Recv_MC_ResolveAdRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_ListAccountAdRes (Recv_MC_ListAccountAdRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}
		public virtual Result On_MC_PacketTestRes (Recv_MC_PacketTestRes packet)
		{
			return Result.RESULT_NOT_IMPLEMENTED;
		}

		public static Result Dispatch (IMSToCLHandler this_, ushort type, byte[] data, int size)
		{
			switch(type)
			{
				case (ushort)Recv.MC_VERSION_CHECK_RES:
				{
					Recv_MC_VersionCheckRes packet = new Recv_MC_VersionCheckRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_VersionCheckRes (packet);
				}
				case (ushort)Recv.MC_RESUME_RES:
				{
					Recv_MC_ResumeRes packet = new Recv_MC_ResumeRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_ResumeRes (packet);
				}
				case (ushort)Recv.MC_LOGIN_RES:
				{
					Recv_MC_LoginRes packet = new Recv_MC_LoginRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_LoginRes (packet);
				}
				case (ushort)Recv.MC_LINK_ACCOUNT_RES:
				{
					Recv_MC_LinkAccountRes packet = new Recv_MC_LinkAccountRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_LinkAccountRes (packet);
				}
				case (ushort)Recv.MC_CHANGE_NICKNAME_RES:
				{
					Recv_MC_ChangeNicknameRes packet = new Recv_MC_ChangeNicknameRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_ChangeNicknameRes (packet);
				}
				case (ushort)Recv.MC_KEEP_ALIVE_RES:
				{
					Recv_MC_KeepAliveRes packet = new Recv_MC_KeepAliveRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_KeepAliveRes (packet);
				}
				case (ushort)Recv.MC_LIST_CHARACTER_RES:
				{
					Recv_MC_ListCharacterRes packet = new Recv_MC_ListCharacterRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_ListCharacterRes (packet);
				}
				case (ushort)Recv.MC_SELECT_CHARACTER_RES:
				{
					Recv_MC_SelectCharacterRes packet = new Recv_MC_SelectCharacterRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_SelectCharacterRes (packet);
				}
				case (ushort)Recv.MC_LIST_INVENTORY_RES:
				{
					Recv_MC_ListInventoryRes packet = new Recv_MC_ListInventoryRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_ListInventoryRes (packet);
				}
				case (ushort)Recv.MC_USE_AITEM_RES:
				{
					Recv_MC_UseAItemRes packet = new Recv_MC_UseAItemRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_UseAItemRes (packet);
				}
				case (ushort)Recv.MC_SOCKET_ARUNE_RES:
				{
					Recv_MC_SocketARuneRes packet = new Recv_MC_SocketARuneRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_SocketARuneRes (packet);
				}
				case (ushort)Recv.MC_DESTROY_SOCKETED_RUNE_RES:
				{
					Recv_MC_DestroySocketedRuneRes packet = new Recv_MC_DestroySocketedRuneRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_DestroySocketedRuneRes (packet);
				}
				case (ushort)Recv.MC_SELL_AITEM_RES:
				{
					Recv_MC_SellAItemRes packet = new Recv_MC_SellAItemRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_SellAItemRes (packet);
				}
				case (ushort)Recv.MC_ENCHANT_AITEM_RES:
				{
					Recv_MC_EnchantAItemRes packet = new Recv_MC_EnchantAItemRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_EnchantAItemRes (packet);
				}
				case (ushort)Recv.MC_EVOLVE_AITEM_RES:
				{
					Recv_MC_EvolveAItemRes packet = new Recv_MC_EvolveAItemRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_EvolveAItemRes (packet);
				}
				case (ushort)Recv.MC_SYS_LIST_PRODUCT_RES:
				{
					Recv_MC_Sys_ListProductRes packet = new Recv_MC_Sys_ListProductRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_Sys_ListProductRes (packet);
				}
				case (ushort)Recv.MC_BUY_APRODUCT_RES:
				{
					Recv_MC_BuyAProductRes packet = new Recv_MC_BuyAProductRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_BuyAProductRes (packet);
				}
				case (ushort)Recv.MC_EXTEND_INVENTORY_RES:
				{
					Recv_MC_ExtendInventoryRes packet = new Recv_MC_ExtendInventoryRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_ExtendInventoryRes (packet);
				}
				case (ushort)Recv.MC_LIST_MISSION_RES:
				{
					Recv_MC_ListMissionRes packet = new Recv_MC_ListMissionRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_ListMissionRes (packet);
				}
				case (ushort)Recv.MC_START_AMISSION_RES:
				{
					Recv_MC_StartAMissionRes packet = new Recv_MC_StartAMissionRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_StartAMissionRes (packet);
				}
				case (ushort)Recv.MC_RESOLVE_AMISSION_RES:
				{
					Recv_MC_ResolveAMissionRes packet = new Recv_MC_ResolveAMissionRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_ResolveAMissionRes (packet);
				}
				case (ushort)Recv.MC_RESOLVE_MISSION_TREASURE_BOX_RES:
				{
					Recv_MC_ResolveMissionTreasureBoxRes packet = new Recv_MC_ResolveMissionTreasureBoxRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_ResolveMissionTreasureBoxRes (packet);
				}
				case (ushort)Recv.MC_SEARCH_ARENA_RES:
				{
					Recv_MC_SearchArenaRes packet = new Recv_MC_SearchArenaRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_SearchArenaRes (packet);
				}
				case (ushort)Recv.MC_RESET_ARENA_RES:
				{
					Recv_MC_ResetArenaRes packet = new Recv_MC_ResetArenaRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_ResetArenaRes (packet);
				}
				case (ushort)Recv.MC_START_AARENA_RES:
				{
					Recv_MC_StartAArenaRes packet = new Recv_MC_StartAArenaRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_StartAArenaRes (packet);
				}
				case (ushort)Recv.MC_RESOLVE_AARENA_RES:
				{
					Recv_MC_ResolveAArenaRes packet = new Recv_MC_ResolveAArenaRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_ResolveAArenaRes (packet);
				}
				case (ushort)Recv.MC_LIST_ARENA_HISTORY_RES:
				{
					Recv_MC_ListArenaHistoryRes packet = new Recv_MC_ListArenaHistoryRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_ListArenaHistoryRes (packet);
				}
				case (ushort)Recv.MC_LIST_ARENA_RANK_RES:
				{
					Recv_MC_ListArenaRankRes packet = new Recv_MC_ListArenaRankRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_ListArenaRankRes (packet);
				}
				case (ushort)Recv.MC_CHECK_CHAR_TRAIN_RES:
				{
					Recv_MC_CheckCharTrainRes packet = new Recv_MC_CheckCharTrainRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_CheckCharTrainRes (packet);
				}
				case (ushort)Recv.MC_START_ATTR_TRAIN_RES:
				{
					Recv_MC_StartAttrTrainRes packet = new Recv_MC_StartAttrTrainRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_StartAttrTrainRes (packet);
				}
				case (ushort)Recv.MC_FINISH_ATTR_TRAIN_RES:
				{
					Recv_MC_FinishAttrTrainRes packet = new Recv_MC_FinishAttrTrainRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_FinishAttrTrainRes (packet);
				}
				case (ushort)Recv.MC_RESET_ATTR_TRAIN_RES:
				{
					Recv_MC_ResetAttrTrainRes packet = new Recv_MC_ResetAttrTrainRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_ResetAttrTrainRes (packet);
				}
				case (ushort)Recv.MC_USE_SPEC_TRAIN_RES:
				{
					Recv_MC_UseSpecTrainRes packet = new Recv_MC_UseSpecTrainRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_UseSpecTrainRes (packet);
				}
				case (ushort)Recv.MC_RESET_SPEC_TRAIN_RES:
				{
					Recv_MC_ResetSpecTrainRes packet = new Recv_MC_ResetSpecTrainRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_ResetSpecTrainRes (packet);
				}
				case (ushort)Recv.MC_FORGE_AITEM_RES:
				{
					Recv_MC_ForgeAItemRes packet = new Recv_MC_ForgeAItemRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_ForgeAItemRes (packet);
				}
				case (ushort)Recv.MC_RESET_ANVIL_POWER_RES:
				{
					Recv_MC_ResetAnvilPowerRes packet = new Recv_MC_ResetAnvilPowerRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_ResetAnvilPowerRes (packet);
				}
				case (ushort)Recv.MC_RESOLVE_ACCOUNT_EVENT_RES:
				{
					Recv_MC_ResolveAccountEventRes packet = new Recv_MC_ResolveAccountEventRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_ResolveAccountEventRes (packet);
				}
				case (ushort)Recv.MC_GET_BADGE_RES:
				{
					Recv_MC_GetBadgeRes packet = new Recv_MC_GetBadgeRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_GetBadgeRes (packet);
				}
				case (ushort)Recv.MC_LEVEL_UP_ACCOUNT_NTF:
				{
					Recv_MC_LevelUpAccountNtf packet = new Recv_MC_LevelUpAccountNtf ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
					}
					return this_.On_MC_LevelUpAccountNtf (packet);
				}
				case (ushort)Recv.MC_LEVEL_UP_CHARACTERT_NTF:
				{
					Recv_MC_LevelUpCharactertNtf packet = new Recv_MC_LevelUpCharactertNtf ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
					}
					return this_.On_MC_LevelUpCharactertNtf (packet);
				}
				case (ushort)Recv.MC_BADGE_ACCQUIRED_NTF:
				{
					Recv_MC_BadgeAccquiredNtf packet = new Recv_MC_BadgeAccquiredNtf ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
					}
					return this_.On_MC_BadgeAccquiredNtf (packet);
				}
				case (ushort)Recv.MC_LIST_RANK_RES:
				{
					Recv_MC_ListRankRes packet = new Recv_MC_ListRankRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_ListRankRes (packet);
				}
				case (ushort)Recv.MC_CHECK_ASSASSIN_MODE_RES:
				{
					Recv_MC_CheckAssassinModeRes packet = new Recv_MC_CheckAssassinModeRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_CheckAssassinModeRes (packet);
				}
				case (ushort)Recv.MC_START_AASSASSIN_RES:
				{
					Recv_MC_StartAAssassinRes packet = new Recv_MC_StartAAssassinRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_StartAAssassinRes (packet);
				}
				case (ushort)Recv.MC_RESOLVE_AASSASSIN_RES:
				{
					Recv_MC_ResolveAAssassinRes packet = new Recv_MC_ResolveAAssassinRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_ResolveAAssassinRes (packet);
				}
				case (ushort)Recv.MC_SOCKET_ASKILL_RES:
				{
					Recv_MC_SocketASkillRes packet = new Recv_MC_SocketASkillRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_SocketASkillRes (packet);
				}
				case (ushort)Recv.MC_ENCHANT_ASKILL_RES:
				{
					Recv_MC_EnchantASkillRes packet = new Recv_MC_EnchantASkillRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_EnchantASkillRes (packet);
				}
				case (ushort)Recv.MC_START_ASYNC_MATCH_RES:
				{
					Recv_MC_StartAsyncMatchRes packet = new Recv_MC_StartAsyncMatchRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_StartAsyncMatchRes (packet);
				}
				case (ushort)Recv.MC_RESOLVE_ASYNC_MATCH_RES:
				{
					Recv_MC_ResolveAsyncMatchRes packet = new Recv_MC_ResolveAsyncMatchRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_ResolveAsyncMatchRes (packet);
				}
				case (ushort)Recv.MC_CHECK_TOURNEY_RES:
				{
					Recv_MC_CheckTourneyRes packet = new Recv_MC_CheckTourneyRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_CheckTourneyRes (packet);
				}
				case (ushort)Recv.MC_START_TOURNEY_RES:
				{
					Recv_MC_StartTourneyRes packet = new Recv_MC_StartTourneyRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_StartTourneyRes (packet);
				}
				case (ushort)Recv.MC_START_TOURNEY_MATCH_RES:
				{
					Recv_MC_StartTourneyMatchRes packet = new Recv_MC_StartTourneyMatchRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_StartTourneyMatchRes (packet);
				}
				case (ushort)Recv.MC_RESOLVE_TOURNEY_MATCH_RES:
				{
					Recv_MC_ResolveTourneyMatchRes packet = new Recv_MC_ResolveTourneyMatchRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_ResolveTourneyMatchRes (packet);
				}
				case (ushort)Recv.MC_RESOLVE_TOURNEY_RES:
				{
					Recv_MC_ResolveTourneyRes packet = new Recv_MC_ResolveTourneyRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_ResolveTourneyRes (packet);
				}
				case (ushort)Recv.MC_QUEUE_QUICK_MATCH_RES:
				{
					Recv_MC_QueueQuickMatchRes packet = new Recv_MC_QueueQuickMatchRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_QueueQuickMatchRes (packet);
				}
				case (ushort)Recv.MC_CANCEL_QUICK_MATCH_RES:
				{
					Recv_MC_CancelQuickMatchRes packet = new Recv_MC_CancelQuickMatchRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_CancelQuickMatchRes (packet);
				}
				case (ushort)Recv.MC_QUICK_MATCH_CANCEL_NTF:
				{
					Recv_MC_QuickMatchCancelNtf packet = new Recv_MC_QuickMatchCancelNtf ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
					}
					return this_.On_MC_QuickMatchCancelNtf (packet);
				}
				case (ushort)Recv.MC_QUICK_MATCH_START_NTF:
				{
					Recv_MC_QuickMatchStartNtf packet = new Recv_MC_QuickMatchStartNtf ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
					}
					return this_.On_MC_QuickMatchStartNtf (packet);
				}
				case (ushort)Recv.MC_QUICK_MATCH_RESULT_NTF:
				{
					Recv_MC_QuickMatchResultNtf packet = new Recv_MC_QuickMatchResultNtf ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
					}
					return this_.On_MC_QuickMatchResultNtf (packet);
				}
				case (ushort)Recv.MC_START_ACHAR_MISSION_RES:
				{
					Recv_MC_StartACharMissionRes packet = new Recv_MC_StartACharMissionRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_StartACharMissionRes (packet);
				}
				case (ushort)Recv.MC_RESOLVE_ACHAR_MISSION_RES:
				{
					Recv_MC_ResolveACharMissionRes packet = new Recv_MC_ResolveACharMissionRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_ResolveACharMissionRes (packet);
				}
				case (ushort)Recv.MC_LIST_BOX_RES:
				{
					Recv_MC_ListBoxRes packet = new Recv_MC_ListBoxRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_ListBoxRes (packet);
				}
				case (ushort)Recv.MC_UNLOCK_BOX_RES:
				{
					Recv_MC_UnlockBoxRes packet = new Recv_MC_UnlockBoxRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_UnlockBoxRes (packet);
				}
				case (ushort)Recv.MC_RESOLVE_BOX_RES:
				{
					Recv_MC_ResolveBoxRes packet = new Recv_MC_ResolveBoxRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_ResolveBoxRes (packet);
				}
				case (ushort)Recv.MC_TEST_GET_BOX_RES:
				{
					Recv_MC_Test_GetBoxRes packet = new Recv_MC_Test_GetBoxRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_Test_GetBoxRes (packet);
				}
				case (ushort)Recv.MC_TEST_NEW_ITEM_RES:
				{
					Recv_MC_Test_NewItemRes packet = new Recv_MC_Test_NewItemRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_Test_NewItemRes (packet);
				}
				case (ushort)Recv.MC_LIST_MAIL_RES:
				{
					Recv_MC_ListMailRes packet = new Recv_MC_ListMailRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_ListMailRes (packet);
				}
				case (ushort)Recv.MC_RESOLVE_AMAIL_RES:
				{
					Recv_MC_ResolveAMailRes packet = new Recv_MC_ResolveAMailRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_ResolveAMailRes (packet);
				}
				case (ushort)Recv.MC_ISSUE_APURCHASE_RES:
				{
					Recv_MC_IssueAPurchaseRes packet = new Recv_MC_IssueAPurchaseRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_IssueAPurchaseRes (packet);
				}
				case (ushort)Recv.MC_RESOLVE_APURCHASE_RES:
				{
					Recv_MC_ResolveAPurchaseRes packet = new Recv_MC_ResolveAPurchaseRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_ResolveAPurchaseRes (packet);
				}
				case (ushort)Recv.MC_REGISTER_PUSH_RES:
				{
					Recv_MC_RegisterPushRes packet = new Recv_MC_RegisterPushRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_RegisterPushRes (packet);
				}
				case (ushort)Recv.MC_CHECK_REWARD_RES:
				{
					Recv_MC_CheckRewardRes packet = new Recv_MC_CheckRewardRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_CheckRewardRes (packet);
				}
				case (ushort)Recv.MC_RESOLVE_SUM_ATTENDANCE_RES:
				{
					Recv_MC_ResolveSumAttendanceRes packet = new Recv_MC_ResolveSumAttendanceRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_ResolveSumAttendanceRes (packet);
				}
				case (ushort)Recv.MC_LIST_HISTORY_ASYNC_MATCH_RES:
				{
					Recv_MC_ListHistoryAsyncMatchRes packet = new Recv_MC_ListHistoryAsyncMatchRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_ListHistoryAsyncMatchRes (packet);
				}
				case (ushort)Recv.MC_LIST_HISTORY_TOURNEY_RES:
				{
					Recv_MC_ListHistoryTourneyRes packet = new Recv_MC_ListHistoryTourneyRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_ListHistoryTourneyRes (packet);
				}
				case (ushort)Recv.MC_DELETE_ACCOUNT_RES:
				{
					Recv_MC_DeleteAccountRes packet = new Recv_MC_DeleteAccountRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_DeleteAccountRes (packet);
				}
				case (ushort)Recv.MC_LIST_PRIVATE_PRODUCT_RES:
				{
					Recv_MC_ListPrivateProductRes packet = new Recv_MC_ListPrivateProductRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_ListPrivateProductRes (packet);
				}
				case (ushort)Recv.MC_BUY_APRIVATE_PRODUCT_RES:
				{
					Recv_MC_BuyAPrivateProductRes packet = new Recv_MC_BuyAPrivateProductRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_BuyAPrivateProductRes (packet);
				}
				case (ushort)Recv.MC_CHECK_QUEST_RES:
				{
					Recv_MC_CheckQuestRes packet = new Recv_MC_CheckQuestRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_CheckQuestRes (packet);
				}
				case (ushort)Recv.MC_RESOLVE_QUEST_RES:
				{
					Recv_MC_ResolveQuestRes packet = new Recv_MC_ResolveQuestRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_ResolveQuestRes (packet);
				}
				case (ushort)Recv.MC_SET_ACCOUNT_CUSTOM_RES:
				{
					Recv_MC_SetAccountCustomRes packet = new Recv_MC_SetAccountCustomRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_SetAccountCustomRes (packet);
				}
				case (ushort)Recv.MC_POPUP_PRODUCT_RES:
				{
					Recv_MC_PopupProductRes packet = new Recv_MC_PopupProductRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_PopupProductRes (packet);
				}
				case (ushort)Recv.MC_LIST_ACCOUNT_SHOP_LIMIT_RES:
				{
					Recv_MC_ListAccountShopLimitRes packet = new Recv_MC_ListAccountShopLimitRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_ListAccountShopLimitRes (packet);
				}
				case (ushort)Recv.MC_START_AD_RES:
				{
					Recv_MC_StartAdRes packet = new Recv_MC_StartAdRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_StartAdRes (packet);
				}
				case (ushort)Recv.MC_RESOLVE_AD_RES:
				{
					Recv_MC_ResolveAdRes packet = new Recv_MC_ResolveAdRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_ResolveAdRes (packet);
				}
				case (ushort)Recv.MC_LIST_ACCOUNT_AD_RES:
				{
					Recv_MC_ListAccountAdRes packet = new Recv_MC_ListAccountAdRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_ListAccountAdRes (packet);
				}
				case (ushort)Recv.MC_PACKET_TEST_RES:
				{
					Recv_MC_PacketTestRes packet = new Recv_MC_PacketTestRes ();
					try {
						packet.Read (data, size);
					} catch(Exception e) {
						Console.WriteLine ("---- parsing error ----");
						Console.WriteLine (e.Message);
						Console.WriteLine (e.StackTrace);
						Console.WriteLine ("---- ------------- ----");
						packet.result = (uint)Error.ERR_PARSING_ERROR;
					}
					return this_.On_MC_PacketTestRes (packet);
				}
				
				default:
					return Result.RESULT_FALSE;
			}
		}
	}
}
