/*
 * Handles the assassin-mode check reply by rebuilding the shared opponent list and the start flag.
 * The update is passed to Reply together with the packet's result. It empties
 * Pages.Assassin.OpponentList, adds one AssassinOpponent per packet entry, refreshes the list,
 * then sets the start flag from whether any entry came.
 */
using System;
using cl_ms;

/// <summary>
/// The assassin check: the opponents the server found go to Pages.Assassin.OpponentList, and
/// Pages.Assassin.Start tells whether there is one to start against.
/// </summary>
public partial class BBNetHandler
{
    public override Result On_MC_CheckAssassinModeRes(Recv_MC_CheckAssassinModeRes packet)
    {
        return Reply(Recv_MC_CheckAssassinModeRes.Type, packet.result, () =>
        {
            ListValue opponents = StoreManager.instance.GetList("Pages.Assassin.OpponentList") as ListValue;
            opponents.Clear();
            foreach (Recv_MC_CheckAssassinModeRes.Struct_list o in packet.list)
            {
                AssassinOpponent v = opponents.Get<AssassinOpponent>(opponents.Count);
                v.AssassinSeq_ = o.assassin_seq;
                v.AccountID_ = o.srch_acct_id;
                v.AccountName_ = o.srch_nickname;
                v.AccountLevel_ = o.srch_acct_level;
                v.CharacterIndex_ = o.srch_char_index;
                v.CharacterLevel_ = o.srch_char_level;
                v.AbilityPoints_ = o.srch_char_attr_pt;
                // The item and rune arrays are assigned, so the value shares them with the packet.
                // Skill indexes are instead copied into the value's own array, exactly as many as
                // that array holds.
                v.ItemIndexes_ = o.srch_item_index;
                v.ItemLevels_ = o.srch_item_level;
                v.RuneIndexes_ = o.srch_rune_item_index;
                Array.Copy(o.srch_item_skill_index, v.SkillIndexes_, v.SkillIndexes_.Length);
            }
            opponents.OnRefresh(true);
            AssassinStart start = StoreManager.instance.GetSingle("Pages.Assassin.Start") as AssassinStart;
            start.IsAbleAssassinStart_ = packet.list.Length > 0;
            start.OnRefresh(true);
        });
    }
}
