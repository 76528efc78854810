// Stand-in for Forge Networking (BeardedManStudios.Network: SimpleNetworkedMonoBehavior, NetWorker,
// BRPC, ForgeSerializableClass) and the in-game DebugConsole: every side of the game runs in this one
// process, so an RPC is delivered at once, by reflection, to the copies of the same networked object
// (same NetworkedId) that its receivers name (Others or Server: the ones the game sends to).
// NetworkReceivers itself is the project's own enum
// (002_BBLightMap/src/BeardedManStudios/Network/NetworkReceivers.cs), so RPC takes it as an Enum and
// reads the member's name.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace BeardedManStudios.Network
{
    /// <summary>Marks a method that RPC may call.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class BRPC : Attribute { }

    /// <summary>Data that can travel as an RPC argument (here it is handed over as the object itself).</summary>
    public interface ForgeSerializableClass { }

    /// <summary>One side of a networked game: the server or a client.</summary>
    public class NetWorker
    {
        public NetWorker(bool isServer) { IsServer = isServer; }
        public bool IsServer { get; private set; }
    }

    public class SimpleNetworkedMonoBehavior : MonoBehaviour
    {
        static readonly List<SimpleNetworkedMonoBehavior> copies = new List<SimpleNetworkedMonoBehavior>();
        static SimpleNetworkedMonoBehavior() { Host.OnReset += copies.Clear; }

        NetWorker owningNetWorker;

        /// <summary>The side that holds this copy; set by whoever spawns it (here: the host).</summary>
        public NetWorker OwningNetWorker
        {
            get { return owningNetWorker; }
            set
            {
                owningNetWorker = value;
                if (value != null && !copies.Contains(this)) copies.Add(this);
            }
        }
        /// <summary>Copies of one networked object on different sides share this id.</summary>
        public ulong NetworkedId { get; set; }

        void Update() { UnityUpdate(); }
        protected virtual void UnityUpdate() { }

        /// <summary>Calls the [BRPC] method on the copies that `receivers` (a NetworkReceivers member) names.</summary>
        public void RPC(string methodName, Enum receivers, params object[] arguments)
        {
            var who = receivers.ToString();
            Func<SimpleNetworkedMonoBehavior, bool> pick;
            if (who == "Others") pick = c => c != this;
            else if (who == "Server") pick = c => c.owningNetWorker != null && c.owningNetWorker.IsServer;
            else throw new ArgumentException("Unknown receivers: " + who);

            copies.RemoveAll(c => c == null);
            var targets = copies.Where(c => c.NetworkedId == NetworkedId).ToList();
            if (!targets.Contains(this)) targets.Insert(0, this);
            foreach (var c in targets.Where(pick)) Deliver(c, methodName, arguments);
        }

        static void Deliver(SimpleNetworkedMonoBehavior target, string methodName, object[] args)
        {
            args = args ?? new object[0];
            var m = Messages.Find(target.GetType(), methodName, args.Length);
            if (m == null || !m.IsDefined(typeof(BRPC), true)) { Debug.LogError("RPC " + methodName + " has no [BRPC] receiver on " + target.GetType().Name); return; }
            var ps = m.GetParameters();
            var converted = new object[args.Length];
            for (int i = 0; i < args.Length; i++)
            {
                var pt = ps[i].ParameterType;
                var a = args[i];
                if (a != null && !pt.IsInstanceOfType(a))
                    a = pt.IsEnum ? Enum.ToObject(pt, a) : Convert.ChangeType(a, pt);
                converted[i] = a;
            }
            Messages.Call(target, m, converted);
        }
    }
}

/// <summary>The in-game debug console overlay. Nothing is drawn here, so it holds no lines to clear.</summary>
public static class DebugConsole
{
    public static void Clear() { }
}
