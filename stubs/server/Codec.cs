// Stand-in master server: the wire codec (stands in for the game server's packet code).
// One codec for every cl_ms packet class, by reflection over its public instance fields in declaration
// order, following the layout the classes' own Read (replies) and GetBytes (requests) use:
//   - numbers little-endian inline; DateTime = 8-byte FILETIME (ToFileTime / FromFileTime);
//   - string = ulong offset inline, its euc-kr bytes (Util.MBCS) + NUL in the variable area;
//   - array initialised in the declaration (e.g. `= new ulong[10]`) = that many elements inline;
//   - other arrays (lists) = ushort count + ulong offset inline, the elements packed in the variable area
//     (byte[] raw), with the elements' own strings and lists placed after them;
//   - nested records (Struct_*) = their fields in the same way.
// The variable area follows the whole fixed part of the packet; every offset, nested ones too, counts
// from its start.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using cl_ms;

static class Codec
{
	// Where a class's Read/GetBytes puts fields elsewhere than their declaration: "Type: fields after field"
	// (a nested record type is named Outer+Inner).
	static readonly string[] Moves = {
		"Recv_MC_ResolveAPurchaseRes+Struct_accquired_char_list: max_skill_slot after slot_item_id",
		"Recv_MC_ListHistoryAsyncMatchRes+Struct_list: srch_char_match_win srch_char_match_lose srch_char_tourney_win srch_char_tourney_lose after srch_char_level",
		"Recv_MC_ListMissionRes+Struct_list: opt_monster_code after opt_monster_count",
		"Recv_MC_PacketTestRes: binary_16 after binary_var",
		"Send_CM_PacketTestReq: binary_16 after binary_var",
	};
	// Strings held inline at a fixed width (NUL padded) instead of by offset: field name -> bytes.
	static readonly Dictionary<string, int> Width = new Dictionary<string, int> { { "astring_8", 9 } };

	class Slot { public FieldInfo F; public int Fixed = -1; public int Width; }
	static readonly Dictionary<Type, List<Slot>> plans = new Dictionary<Type, List<Slot>>();
	static readonly Dictionary<Type, int> fixedSizes = new Dictionary<Type, int>();

	static List<Slot> Plan(Type t)
	{
		lock (plans)
		{
			List<Slot> p;
			if (plans.TryGetValue(t, out p)) return p;
			object proto = Activator.CreateInstance(t);
			p = new List<Slot>();
			foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Instance).OrderBy(f => f.MetadataToken))
			{
				Slot s = new Slot { F = f };
				if (f.FieldType.IsArray && f.GetValue(proto) != null) s.Fixed = ((Array)f.GetValue(proto)).Length;
				if (f.FieldType == typeof(string)) Width.TryGetValue(f.Name, out s.Width);
				p.Add(s);
			}
			string key = (t.DeclaringType != null ? t.DeclaringType.Name + "+" : "") + t.Name + ":";
			foreach (string m in Moves.Where(m => m.StartsWith(key + " ")))
			{
				string[] w = m.Substring(key.Length).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				string prev = w[w.Length - 1];
				for (int i = 0; i < w.Length - 2; i++)
				{
					Slot s = p.Find(x => x.F.Name == w[i]);
					p.Remove(s);
					p.Insert(p.FindIndex(x => x.F.Name == prev) + 1, s);
					prev = w[i];
				}
			}
			plans[t] = p;
			return p;
		}
	}

	public static List<FieldInfo> Fields(Type t) { return Plan(t).Select(s => s.F).ToList(); }

	// ---- encoding ----

	public static byte[] Encode(object o)
	{
		MemoryStream fix = new MemoryStream(), var = new MemoryStream();
		WriteRecord(o, o.GetType(), new BinaryWriter(fix), var);
		fix.Write(var.ToArray(), 0, (int)var.Length);
		return fix.ToArray();
	}

	static void WriteRecord(object o, Type t, BinaryWriter w, MemoryStream var)
	{
		if (o == null) o = Activator.CreateInstance(t);
		foreach (Slot s in Plan(t)) WriteField(s, s.F.GetValue(o), w, var);
	}

	static void WriteField(Slot s, object v, BinaryWriter w, MemoryStream var)
	{
		Type ft = s.F.FieldType;
		if (!ft.IsArray) { WriteOne(ft, v, w, var, s.Width); return; }
		Type et = ft.GetElementType();
		Array a = (Array)v ?? Array.CreateInstance(et, 0);
		if (s.Fixed >= 0)
		{
			for (int i = 0; i < s.Fixed; i++) WriteOne(et, i < a.Length ? a.GetValue(i) : null, w, var, 0);
			return;
		}
		// a list: the records go together into the variable area, their own variable data after them
		long start = var.Length;
		var.SetLength(start + a.Length * FixedSize(et));
		MemoryStream recs = new MemoryStream();
		foreach (object e in a) WriteOne(et, e, new BinaryWriter(recs), var);
		var.Position = start;
		var.Write(recs.ToArray(), 0, (int)recs.Length);
		var.Position = var.Length;
		w.Write((ushort)a.Length);
		w.Write((ulong)start);
	}

	static void WriteOne(Type t, object v, BinaryWriter w, MemoryStream var, int width = 0)
	{
		if (t == typeof(string))
		{
			byte[] b = Util.MBCS.GetBytes((string)v ?? "");
			if (width > 0) { Array.Resize(ref b, width - 1); w.Write(b); w.Write((byte)0); return; }
			w.Write((ulong)var.Length);
			var.Position = var.Length;
			var.Write(b, 0, b.Length);
			var.WriteByte(0);
			return;
		}
		if (t == typeof(DateTime))
		{
			long ft = 0;
			try { if (v != null) ft = ((DateTime)v).ToFileTime(); } catch (ArgumentOutOfRangeException) { }
			w.Write(ft);
			return;
		}
		if (!t.IsPrimitive) { WriteRecord(v, t, w, var); return; }
		if (v == null) v = Activator.CreateInstance(t);
		switch (Type.GetTypeCode(t))
		{
			case TypeCode.Boolean: w.Write((bool)v); break;
			case TypeCode.Byte: w.Write((byte)v); break;
			case TypeCode.SByte: w.Write((sbyte)v); break;
			case TypeCode.Int16: w.Write((short)v); break;
			case TypeCode.UInt16: w.Write((ushort)v); break;
			case TypeCode.Int32: w.Write((int)v); break;
			case TypeCode.UInt32: w.Write((uint)v); break;
			case TypeCode.Int64: w.Write((long)v); break;
			case TypeCode.UInt64: w.Write((ulong)v); break;
			case TypeCode.Single: w.Write((float)v); break;
			case TypeCode.Double: w.Write((double)v); break;
			default: throw new NotSupportedException(t.Name);
		}
	}

	// ---- decoding ----

	// Size of the fixed part of a value of this type (the same for every value): that of an empty one.
	// For a packet it is where the variable area begins; for a list's element, its record's size.
	static int FixedSize(Type t)
	{
		lock (fixedSizes)
		{
			int n;
			if (fixedSizes.TryGetValue(t, out n)) return n;
			MemoryStream fix = new MemoryStream();
			WriteOne(t, null, new BinaryWriter(fix), new MemoryStream());
			return fixedSizes[t] = (int)fix.Length;
		}
	}

	public static object Decode(Type t, byte[] body)
	{
		BinaryReader r = new BinaryReader(new MemoryStream(body));
		return ReadRecord(t, r, FixedSize(t));
	}

	static object ReadRecord(Type t, BinaryReader r, long begin)
	{
		object o = Activator.CreateInstance(t);
		foreach (Slot s in Plan(t)) s.F.SetValue(o, ReadField(s, r, begin));
		return o;
	}

	static object ReadField(Slot s, BinaryReader r, long begin)
	{
		Type ft = s.F.FieldType;
		if (!ft.IsArray) return ReadOne(ft, r, begin, s.Width);
		Type et = ft.GetElementType();
		if (s.Fixed >= 0)
		{
			Array f = Array.CreateInstance(et, s.Fixed);
			for (int i = 0; i < s.Fixed; i++) f.SetValue(ReadOne(et, r, begin, 0), i);
			return f;
		}
		int n = r.ReadUInt16();
		long off = (long)r.ReadUInt64(), back = r.BaseStream.Position;
		r.BaseStream.Position = begin + off;
		Array a = Array.CreateInstance(et, n);
		for (int i = 0; i < n; i++) a.SetValue(ReadOne(et, r, begin, 0), i);
		r.BaseStream.Position = back;
		return a;
	}

	static object ReadOne(Type t, BinaryReader r, long begin, int width)
	{
		if (t == typeof(string))
		{
			if (width > 0)
			{
				byte[] b = r.ReadBytes(width);
				int end = Array.IndexOf(b, (byte)0);
				return Util.MBCS.GetString(b, 0, end < 0 ? b.Length : end);
			}
			long off = (long)r.ReadUInt64(), back = r.BaseStream.Position;
			r.BaseStream.Position = begin + off;
			string s = Util.ReadCString(r);
			r.BaseStream.Position = back;
			return s;
		}
		if (t == typeof(DateTime))
		{
			long ft = r.ReadInt64();
			try { return DateTime.FromFileTime(ft); } catch (ArgumentOutOfRangeException) { return DateTime.FromFileTime(0); }
		}
		if (!t.IsPrimitive) return ReadRecord(t, r, begin);
		switch (Type.GetTypeCode(t))
		{
			case TypeCode.Boolean: return r.ReadBoolean();
			case TypeCode.Byte: return r.ReadByte();
			case TypeCode.SByte: return r.ReadSByte();
			case TypeCode.Int16: return r.ReadInt16();
			case TypeCode.UInt16: return r.ReadUInt16();
			case TypeCode.Int32: return r.ReadInt32();
			case TypeCode.UInt32: return r.ReadUInt32();
			case TypeCode.Int64: return r.ReadInt64();
			case TypeCode.UInt64: return r.ReadUInt64();
			case TypeCode.Single: return r.ReadSingle();
			case TypeCode.Double: return r.ReadDouble();
			default: throw new NotSupportedException(t.Name);
		}
	}
}
