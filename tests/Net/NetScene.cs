/*
 * Builds a network test scene. UseResources copies the game's Resources into a new temporary
 * folder and writes a ServerInfo.txt that points at a loopback port. The constructor then creates
 * the store, the owner's values, the page publishers and BBNet on top of that copy. Dispose passes
 * the same folder to Close, which disconnects, resets the host and deletes the copy. Until runs
 * host frames while a test waits for an outcome, and FreePort picks a port for a server.
 * StandInServer starts server.exe under mono on such a port with a world file, gathers its output
 * lines in Log and ends the process on Dispose.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Tests.InputHud;
using UnityEngine;

namespace Tests.Net
{
    /// <summary>
    /// The first scene's network part (setting, server info, BBNet, the publishers and their values,
    /// the owner's store values) with the game's Resources, pointed at a server on this machine.
    /// </summary>
    class NetScene : IDisposable
    {
        /// <summary>
        /// The GUID gives each scene a folder of its own, so File.Copy in UseResources never meets
        /// a file left by another scene.
        /// </summary>
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "bbnet-" + Guid.NewGuid().ToString("N"));
        public GeneralPagePublisher General;
        public LoginPagePublisher Login;
        public NetworkTimeValue Time;
        public AccountValue Account;
        public StoreManager Store;

        public NetScene(int port, float keepAliveSeconds = 1000f)
        {
            // Runs before any object is made, because it begins with Host.Reset.
            UseResources(Dir, port);
            Store = new GameObject("Store").AddComponent<StoreManager>();
            // The owner values are added at paths that begin with "Store", the name of the object
            // made on the line above.
            Account = Rig.Add<AccountValue>("Store/_General/Owner/Account");
            Rig.Add<CharacterValue>("Store/_General/Owner/RepChar");
            foreach (string list in new[] { "CharList", "Weapon", "Skill", "BoxTicket" }) Rig.Add<ListValue>("Store/_General/Owner/" + list);
            General = new GameObject("General").AddComponent<GeneralPagePublisher>();
            General.ErrorCodeVal = General.gameObject.AddComponent<ErrorCodeValue>();
            General.ServerWaitVal = General.gameObject.AddComponent<ServerWaitValue>();
            General.ClientMsgVal = General.gameObject.AddComponent<ClientMsgValue>();
            General.ExitGameVal = General.gameObject.AddComponent<ExitGameValue>();
            var info = new GameObject("ServerInfo").AddComponent<GParamServerInfo>();
            Login = new GameObject("Login").AddComponent<LoginPagePublisher>();
            Login.loginVal_ = Rig.Add<LoginValue>("Store/Pages/Login");
            Login.LoginErrorVal = Login.gameObject.AddComponent<LoginErrorValue>();
            Login.serverInfoVal_ = info;
            var inventory = new GameObject("Inventory").AddComponent<InventoryPagePublisher>();
            // Taken from the store under the key of the "Weapon" list added above. If that entry
            // is not a ListValue, the cast gives null and the loop below fills the field with a
            // new component instead.
            inventory.WeaponList = Store.GetList("_General.Owner.Weapon") as ListValue;
            // Every public field that is still null gets a new component of the field's own type
            // on the same object. WeaponList is set before this loop, so it keeps the store's
            // list.
            foreach (var f in typeof(InventoryPagePublisher).GetFields())
                if (f.GetValue(inventory) == null) f.SetValue(inventory, inventory.gameObject.AddComponent(f.FieldType));
            var time = new GameObject("Time").AddComponent<NetworkTimePublisher>();
            Time = time.timeVal = time.gameObject.AddComponent<NetworkTimeValue>();
            var net = new GameObject("Net");
            // BBNet is added while its object is inactive, so Unity holds back its Awake and
            // OnEnable until SetActive(true). By then serverInfo and keepAliveSeconds are already
            // set.
            net.SetActive(false);
            var bbnet = net.AddComponent<BBNet>();
            bbnet.serverInfo = info;
            bbnet.keepAliveSeconds = keepAliveSeconds;
            net.SetActive(true);
        }

        /// <summary>
        /// Resets the host onto a copy of the game's Resources in dir whose ServerInfo.txt names a server
        /// on this machine at port.
        /// </summary>
        public static void UseResources(string dir, int port)
        {
            Host.Reset();
            string resources = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources");
            foreach (string file in Directory.GetFiles(resources, "*", SearchOption.AllDirectories))
            {
                // Cutting resources.Length + 1 characters drops the source folder and its
                // separator, so Resources/Sub/a.txt is copied to dir/Sub/a.txt.
                string copy = Path.Combine(dir, file.Substring(resources.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            File.WriteAllText(Path.Combine(dir, "ServerInfo.txt"), "eTest 127.0.0.1 " + port + "\n");
            Host.ResourcesPath = dir;
        }

        /// <summary>Closes the connection, resets the host and deletes the copy UseResources made.</summary>
        public static void Close(string dir)
        {
            // The static handler is disconnected and cleared before the host reset, so the next
            // scene starts without the old connection.
            if (BBNet.handler != null) BBNet.handler.OnDisConnect();
            BBNet.handler = null;
            Host.Reset();
            Directory.Delete(dir, true);
        }

        /// <summary>Runs frames until the condition holds (false after five seconds).</summary>
        public static bool Until(Func<bool> condition)
        {
            // A wall-clock deadline, independent of how much game time the steps add.
            DateTime end = DateTime.Now.AddSeconds(5);
            // The condition is checked before any step, so a condition that already holds returns
            // true without running a frame.
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                // Each pass runs one frame of a thirtieth of a second, then sleeps two
                // milliseconds so socket traffic on other threads can arrive.
                Host.Step(1f / 30f);
                Thread.Sleep(2);
            }
            return true;
        }

        public static int FreePort()
        {
            // Port 0 lets the system choose a free loopback port. The listener is stopped at once
            // and only the number is returned.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public void Dispose() { Close(Dir); }
    }

    /// <summary>The stand-in master server (stubs/server) as a child process on a free port.</summary>
    class StandInServer : IDisposable
    {
        /// <summary>
        /// Chosen when the object is made, so the constructor can pass it on the server's command
        /// line.
        /// </summary>
        public readonly int Port = NetScene.FreePort();
        public readonly string World = Path.GetTempFileName();
        /// <summary>The server's output lines, one per request and reply.</summary>
        public readonly System.Collections.Generic.List<string> Log = new System.Collections.Generic.List<string>();
        readonly Process process_;

        public StandInServer(string world)
        {
            File.WriteAllText(World, world);
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "server.exe");
            // UseShellExecute must be false for standard output to be redirected. The executable
            // and world paths are quoted so a path with spaces stays one argument.
            process_ = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + Port + " \"" + World + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            var listening = new ManualResetEvent(false);
            // Runs on another thread, hence the lock on Log. A null line marks the end of output,
            // and a line starting with "listening" releases the wait below.
            process_.OutputDataReceived += (s, e) => { if (e.Data == null) return; lock (Log) Log.Add(e.Data); if (e.Data.StartsWith("listening")) listening.Set(); };
            // Lines are read only from this call on, so the handler above is in place before the
            // first line arrives.
            process_.BeginOutputReadLine();
            // Waits at most ten seconds for the "listening" line, then returns either way.
            listening.WaitOne(10000);
        }

        public void Dispose()
        {
            // WaitForExit comes next so that the world file is deleted only after the process has
            // ended.
            if (!process_.HasExited) process_.Kill();
            process_.WaitForExit();
            File.Delete(World);
        }
    }
}
