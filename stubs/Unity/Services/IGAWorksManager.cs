// Stand-in for the game's IGAWorksManager (adapter over the IGAWorks push/analytics SDK): the calls
// are recorded in Calls.
using System.Collections.Generic;

public class IGAWorksManager
{
    static IGAWorksManager instance_;
    static IGAWorksManager() { UnityEngine.Host.OnReset += () => instance_ = null; }
    public static IGAWorksManager Instance { get { return instance_ ?? (instance_ = new IGAWorksManager()); } }

    readonly List<string> calls = new List<string>();
    /// <summary>The calls made so far, e.g. "InitIGAWorks", "ClearClientPush 2" (host-side record).</summary>
    public IList<string> Calls { get { return calls.AsReadOnly(); } }

    public void InitIGAWorks() { calls.Add("InitIGAWorks"); }
    /// <summary>Cancels the local push set for a gift box slot.</summary>
    public void ClearClientPush(int boxSlot) { calls.Add("ClearClientPush " + boxSlot); }
}
