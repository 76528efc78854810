using cl_ms;

/// <summary>
/// The rank list: the owner's own row gives the account its arena tier and ranks, which the mode
/// select and the arena choice read.
/// </summary>
public partial class BBNetHandler
{
    public override Result On_MC_ListRankRes(Recv_MC_ListRankRes packet)
    {
        return Reply(Recv_MC_ListRankRes.Type, packet.result, () =>
        {
            AccountValue account = Owner("Account") as AccountValue;
            foreach (Recv_MC_ListRankRes.Struct_list row in packet.list)
            {
                if (row.srch_acct_id != account.AccountID_) continue;
                account.Tier_ = (AccountTier)row.arena_tier;
                account.Rank_ = row.rank;
                account.BeforeRank_ = row.prev_rank;
                account.Rank_Last_Season_ = row.last_season_rank;
                account.OnRefresh(true);
            }
        });
    }
}
