// Stand-in for the game's master server (MS), which cannot be had here: not a rebuild of it.
// Usage: mono server.exe PORT WORLDFILE
// Listens on 127.0.0.1:PORT, reads frames [ushort size incl. 4-byte header][ushort type][body] (cl_ms.Header)
// and answers every CM_X_REQ with its MC_X_RES (paired by name; cl_ms classes found by reflection). A
// reply starts from defaults (result 0 = SUCCESS), takes the request's fields of the same name and type,
// then the values the world file gives it. Requests with no reply class are logged and ignored.
//
// World file (UTF-8 text, re-read on every request, so it may be edited while the server runs):
//   # comment                                              blank lines and lines starting with # are skipped
//   MC_LOGIN_RES.gold = 3000                               a field of a reply (or notice), by packet name
//   MC_LOGIN_RES.nickname = 용사                           strings: the rest of the line, trimmed;
//   MC_LOGIN_RES.nickname = " two words "                  in "quotes" to keep spaces (or "" for empty)
//   MC_LOGIN_RES.time_to_free_product.count = 3            length of a list
//   MC_LOGIN_RES.time_to_free_product[1] = now+300         list/array entry by index (a list grows to it)
//   MC_LIST_CHARACTER_RES.list[0].char_id = 1001           fields of a list entry
//   MC_LIST_CHARACTER_RES.list[0].slot_item_id[2] = 55     fixed arrays by index
//   MC_LIST_BOX_RES.box_type = 1,2,3                       a whole array, comma-separated
//   MC_LOGIN_RES.result = 3                                a non-zero result (a cl_ms.Error code)
//   after CM_LOGIN_REQ push MC_LEVEL_UP_ACCOUNT_NTF        also send this packet after the reply
//                                                          (its fields come from this file too)
// Numbers: decimal or 0x hex. DateTime: `now`, `now+SECONDS`, `now-SECONDS`, or `2026-12-13 10:00:00`
// (local time). Later lines win over earlier ones.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using cl_ms;

static class Program
{
	static string worldPath;
	static readonly Dictionary<ushort, Type> requests = new Dictionary<ushort, Type>();
	static readonly Dictionary<string, Type> packets = new Dictionary<string, Type>();
	static int clients;

	static string NameOf(Type t) { return (string)t.GetMethod("GetPacketName", BindingFlags.Public | BindingFlags.Static).Invoke(null, null); }
	static ushort TypeOf(Type t) { return Convert.ToUInt16(t.GetField("Type", BindingFlags.Public | BindingFlags.Static).GetValue(null)); }

	static void Main(string[] args)
	{
		if (args.Length < 2) { Console.WriteLine("usage: server.exe PORT WORLDFILE"); return; }
		worldPath = args[1];
		foreach (Type t in typeof(Header).Assembly.GetTypes())
		{
			if (t.Namespace != "cl_ms" || t.GetMethod("GetPacketName", BindingFlags.Public | BindingFlags.Static) == null) continue;
			if (t.Name.StartsWith("Send_CM_")) requests[TypeOf(t)] = t;
			else if (t.Name.StartsWith("Recv_MC_")) packets[NameOf(t)] = t;
		}
		TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
		listener.Start();
		Log("listening on 127.0.0.1:" + args[0] + ", world file " + worldPath + " (" + requests.Count + " requests, " + packets.Count + " replies/notices known)");
		while (true)
		{
			TcpClient c = listener.AcceptTcpClient();
			int id = Interlocked.Increment(ref clients);
			new Thread(() => Serve(c, id)) { IsBackground = true }.Start();
		}
	}

	static void Log(string s) { lock (requests) Console.WriteLine(s); }

	static void Serve(TcpClient c, int id)
	{
		Log("#" + id + " connected");
		try
		{
			NetworkStream s = c.GetStream();
			List<byte> buf = new List<byte>();
			byte[] chunk = new byte[8192];
			int n;
			while ((n = s.Read(chunk, 0, chunk.Length)) > 0)
			{
				buf.AddRange(chunk.Take(n));
				while (buf.Count >= 4)
				{
					int size = buf[0] | buf[1] << 8, type = buf[2] | buf[3] << 8;
					if (size < 4) throw new InvalidDataException("broken frame size " + size);
					if (buf.Count < size) break;
					byte[] body = buf.GetRange(4, size - 4).ToArray();
					buf.RemoveRange(0, size);
					Handle(s, id, (ushort)type, body);
				}
			}
		}
		catch (Exception e) { Log("#" + id + " error: " + e.Message); }
		Log("#" + id + " disconnected");
		c.Close();
	}

	static void Handle(NetworkStream s, int id, ushort type, byte[] body)
	{
		Type reqType;
		if (!requests.TryGetValue(type, out reqType)) { Log("#" + id + " <- unknown type " + type + ", " + body.Length + " bytes: ignored"); return; }
		string name = NameOf(reqType);
		object req;
		try { req = Codec.Decode(reqType, body); }
		catch (Exception e) { Log("#" + id + " " + name + ": cannot decode (" + e.Message + "), using defaults"); req = Activator.CreateInstance(reqType); }
		Log("#" + id + " <- " + name + " (" + type + ") " + body.Length + " bytes " + Show(req));

		List<string[]> world = ReadWorld();
		string resName = "MC_" + name.Substring(3, name.Length - 7) + "_RES";
		if (!packets.ContainsKey(resName)) Log("#" + id + "    no reply class for " + name + " (" + resName + "): ignored");
		else Reply(s, id, resName, req, world);
		foreach (string[] w in world)
			if (w[0] == "after" && w[1] == name) Reply(s, id, w[2], req, world);
	}

	static void Reply(NetworkStream s, int id, string name, object req, List<string[]> world)
	{
		Type t;
		if (!packets.TryGetValue(name, out t)) { Log("#" + id + "    no packet class " + name + ": not sent"); return; }
		object o = Activator.CreateInstance(t);
		foreach (FieldInfo f in Codec.Fields(t))
		{
			FieldInfo rf = req.GetType().GetField(f.Name, BindingFlags.Public | BindingFlags.Instance);
			if (rf == null || rf.FieldType != f.FieldType) continue;
			object v = rf.GetValue(req);
			f.SetValue(o, v is Array ? ((Array)v).Clone() : v);
		}
		foreach (string[] w in world)
		{
			if (w[0] != "set" || w[1] != name) continue;
			try { Set(o, w[2], w[3]); }
			catch (Exception e) { Log("world " + w[4] + ": " + e.Message); }
		}
		byte[] body = Codec.Encode(o);
		if (body.Length > ushort.MaxValue - 4) { Log("#" + id + " -> " + name + ": " + body.Length + " bytes is too big for a frame: not sent"); return; }
		byte[] frame = Header.GetBytes(TypeOf(t), body);
		s.Write(frame, 0, frame.Length);
		Log("#" + id + " -> " + name + " (" + TypeOf(t) + ") " + body.Length + " bytes " + Show(o));
	}

	// The top-level numbers and strings of a packet, for the log.
	static string Show(object o)
	{
		return "{" + string.Join(" ", Codec.Fields(o.GetType()).Select(f => {
			object v = f.GetValue(o);
			if (f.FieldType.IsArray) return f.Name + "[" + (v == null ? 0 : ((Array)v).Length) + "]";
			return f.Name + "=" + (v is DateTime ? ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss") : v);
		}).ToArray()) + "}";
	}

	// World lines as {"set", packet, path, value, where} or {"after", request, packet, where}.
	static List<string[]> ReadWorld()
	{
		List<string[]> world = new List<string[]>();
		string[] lines;
		try { lines = File.ReadAllLines(worldPath, Encoding.UTF8); }
		catch (Exception e) { Log("world: " + e.Message); return world; }
		for (int i = 0; i < lines.Length; i++)
		{
			string l = lines[i].Trim(), where = worldPath + ":" + (i + 1);
			if (l.Length == 0 || l.StartsWith("#")) continue;
			string[] words = l.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			int eq = l.IndexOf('='), dot = l.IndexOf('.');
			if (words.Length == 4 && words[0] == "after" && words[2] == "push")
				world.Add(new[] { "after", words[1], words[3], where });
			else if (eq > 0 && dot > 0 && dot < eq)
				world.Add(new[] { "set", l.Substring(0, dot).Trim(), l.Substring(dot + 1, eq - dot - 1).Trim(), l.Substring(eq + 1).Trim(), where });
			else
				Log("world " + where + ": not understood: " + l);
		}
		return world;
	}

	// Sets PATH (field, field[i], field.count, nested with dots) in packet o to the text value.
	static void Set(object o, string path, string text)
	{
		string[] segs = path.Split('.');
		for (int k = 0; k < segs.Length; k++)
		{
			string seg = segs[k];
			int idx = -1, b = seg.IndexOf('[');
			if (b >= 0) { idx = int.Parse(seg.Substring(b + 1, seg.Length - b - 2)); seg = seg.Substring(0, b); }
			FieldInfo f = o.GetType().GetField(seg, BindingFlags.Public | BindingFlags.Instance);
			if (f == null) throw new Exception("no field " + seg + " in " + o.GetType().Name);
			bool last = k == segs.Length - 1;
			if (!f.FieldType.IsArray)
			{
				if (!last) throw new Exception(seg + " has no fields");
				f.SetValue(o, Parse(text, f.FieldType));
				return;
			}
			Type et = f.FieldType.GetElementType();
			Array a = (Array)f.GetValue(o) ?? Array.CreateInstance(et, 0);
			if (idx < 0 && k == segs.Length - 2 && segs[k + 1] == "count") { f.SetValue(o, Resize(a, et, int.Parse(text))); return; }
			if (idx < 0 && last) { string[] items = text.Split(','); a = Resize(a, et, items.Length); for (int i = 0; i < items.Length; i++) a.SetValue(Parse(items[i].Trim(), et), i); f.SetValue(o, a); return; }
			if (idx < 0) throw new Exception(seg + " needs an index");
			if (idx >= a.Length) { a = Resize(a, et, idx + 1); f.SetValue(o, a); }
			if (last) { a.SetValue(Parse(text, et), idx); return; }
			if (a.GetValue(idx) == null) a.SetValue(Activator.CreateInstance(et), idx);
			o = a.GetValue(idx);
		}
	}

	static Array Resize(Array a, Type et, int n)
	{
		Array r = Array.CreateInstance(et, n);
		Array.Copy(a, r, Math.Min(n, a.Length));
		if (!et.IsPrimitive && et != typeof(string) && et != typeof(DateTime))
			for (int i = 0; i < n; i++) if (r.GetValue(i) == null) r.SetValue(Activator.CreateInstance(et), i);
		return r;
	}

	static object Parse(string text, Type t)
	{
		if (t == typeof(string)) return text.Length >= 2 && text[0] == '"' && text[text.Length - 1] == '"' ? text.Substring(1, text.Length - 2) : text;
		if (t == typeof(DateTime))
		{
			if (text.StartsWith("now")) return DateTime.Now.AddSeconds(text.Length > 3 ? double.Parse(text.Substring(3), CultureInfo.InvariantCulture) : 0);
			return DateTime.Parse(text, CultureInfo.InvariantCulture);
		}
		if (text.StartsWith("0x")) return Convert.ChangeType(ulong.Parse(text.Substring(2), NumberStyles.HexNumber), t);
		return Convert.ChangeType(text, t, CultureInfo.InvariantCulture);
	}
}
