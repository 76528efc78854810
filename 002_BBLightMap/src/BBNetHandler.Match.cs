using cl_ms;

/// <summary>
/// The replies that go to the tourney and async-match publishers (built with them).
/// </summary>
public partial class BBNetHandler
{
    partial void ShopAndMatch(Recv_MC_CheckTourneyRes packet)
    {
        Each<UITourneyPublisher>(p => p.Set(packet));
    }

    partial void ShopAndMatch(Recv_MC_ResolveTourneyMatchRes packet)
    {
        Each<UITourneyPublisher>(p => p.Set(packet));
    }

    public override Result On_MC_StartTourneyRes(Recv_MC_StartTourneyRes packet)
    {
        return Reply(Recv_MC_StartTourneyRes.Type, packet.result, () => Each<UITourneyPublisher>(p => p.Set(packet)));
    }

    public override Result On_MC_StartTourneyMatchRes(Recv_MC_StartTourneyMatchRes packet)
    {
        return Reply(Recv_MC_StartTourneyMatchRes.Type, packet.result, () => Each<UITourneyPublisher>(p => p.Set(packet)));
    }

    public override Result On_MC_ResolveTourneyRes(Recv_MC_ResolveTourneyRes packet)
    {
        return Reply(Recv_MC_ResolveTourneyRes.Type, packet.result, () => Each<UITourneyPublisher>(p => p.Set(packet)));
    }

    public override Result On_MC_ListHistoryTourneyRes(Recv_MC_ListHistoryTourneyRes packet)
    {
        return Reply(Recv_MC_ListHistoryTourneyRes.Type, packet.result, () => Each<UITourneyPublisher>(p => p.Set(packet)));
    }

    public override Result On_MC_StartAsyncMatchRes(Recv_MC_StartAsyncMatchRes packet)
    {
        return Reply(Recv_MC_StartAsyncMatchRes.Type, packet.result, () => Each<UIASyncMatchPublisher>(p => p.Set(packet)));
    }

    public override Result On_MC_ListHistoryAsyncMatchRes(Recv_MC_ListHistoryAsyncMatchRes packet)
    {
        return Reply(Recv_MC_ListHistoryAsyncMatchRes.Type, packet.result, () => Each<UIASyncMatchPublisher>(p => p.Set(packet)));
    }

    public override Result On_MC_SetAccountCustomRes(Recv_MC_SetAccountCustomRes packet)
    {
        return Reply(Recv_MC_SetAccountCustomRes.Type, packet.result, () => Each<UIASyncMatchPublisher>(p => p.Set(packet)));
    }
}
