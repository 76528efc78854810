/*
 * Builds the byte payloads of client-to-server request packets: each class holds a packet's
 * fields, a static numeric Type and a name, and a GetBytes method that serialises the fields with
 * BinaryWriter. GetBytes writes fixed-size values into one stream and variable-length data
 * (strings, byte arrays, element arrays) into a second stream. For each variable field it leaves
 * an 8-byte offset in the fixed part that points into the second stream, and it appends the second
 * stream after the fixed part. Defining TRACE keeps the Trace.Assert size checks in this file
 * compiled in rather than dropped.
 */
#define TRACE
#pragma warning disable 618, 612
using System;
using System.Diagnostics;
using System.IO;

namespace cl_ms {
    /// <summary>
    /// Request carrying client version numbers, an account type and two bounded strings; the
    /// serialised form is a 36-byte fixed part followed by both strings as null-terminated bytes.
    /// </summary>
    public class Send_CM_DeleteAccountReq : ISend {
        public ulong version;  // client version
        public ulong build_version;  // client build version
		
		public UInt32 acct_type;
        /// <summary>
        /// Upper bound on acct_name, compared by Trace.Assert against the string's character count,
        /// not its encoded byte count.
        /// </summary>
        public const uint acct_name__constrain_max_size = 100;
		public string acct_name;
        public const uint acct_passwd__constrain_max_size = 250;
		public string acct_passwd;
		
		/// <summary>
		/// Packet id reported by GetPacketId via _Type; it is a mutable static, so assigning it
		/// changes the id for every instance of this class.
		/// </summary>
		public static UInt16 Type = 1069;

        public static string GetPacketName()
        {
            return "CM_DELETE_ACCOUNT_REQ";
        }
        /// <summary>
        /// Virtual so a subclass can report a different id or name; GetPacketId goes through _Type
        /// rather than Type, so it follows such an override.
        /// </summary>
        public virtual UInt16 _Type { get { return Type; } }
        public virtual string _Name { get { return GetPacketName(); } }

        public virtual UInt16 GetPacketId()
        {
            return _Type;
        }
		
		/// <summary>
		/// Layout: version, build_version and acct_type, then one UInt64 offset per string, then
		/// the variable body. Offsets count from the start of the variable body, which begins right
		/// after the fixed part. Example: if acct_name encodes to 3 bytes, the offsets are 0 and 4,
		/// the name's bytes plus a 0 fill body bytes 0 to 3, and the password starts at body byte
		/// 4.
		/// </summary>
		public virtual byte[] GetBytes()
		{
			MemoryStream fixedFieldStream = new MemoryStream();
			BinaryWriter fixedFieldWriter = new BinaryWriter(fixedFieldStream);
			
			MemoryStream variableBodyStream = new MemoryStream();
			BinaryWriter variableBodyWriter = new BinaryWriter(variableBodyStream);
			// Running size of the variable body; after each field it equals the bytes written to
			// variableBodyStream, which is what makes each recorded offset point at the data
			// written next.
			int variableBodyFieldOffset = 0;

			fixedFieldWriter.Write(version);
			fixedFieldWriter.Write(build_version);
			fixedFieldWriter.Write(acct_type);
			// A null string is replaced with an empty one on the object itself, so it serialises
			// as a lone 0 byte with a valid offset.
			if(acct_name == null) acct_name = ""; Trace.Assert(acct_name.Length <= acct_name__constrain_max_size);
			// The offset is written before the bytes are appended, so it records where this string
			// begins in the variable body.
			fixedFieldWriter.Write((UInt64)variableBodyFieldOffset);
			// The +1 accounts for the 0 terminator written after the encoded bytes.
			byte[] acct_name_temp_bytes = Util.MBCS.GetBytes(acct_name); variableBodyWriter.Write(acct_name_temp_bytes);  variableBodyWriter.Write((byte)0);  variableBodyFieldOffset += acct_name_temp_bytes.Length + 1;
			if(acct_passwd == null) acct_passwd = ""; Trace.Assert(acct_passwd.Length <= acct_passwd__constrain_max_size);
			fixedFieldWriter.Write((UInt64)variableBodyFieldOffset);
			byte[] acct_passwd_temp_bytes = Util.MBCS.GetBytes(acct_passwd); variableBodyWriter.Write(acct_passwd_temp_bytes);  variableBodyWriter.Write((byte)0);  variableBodyFieldOffset += acct_passwd_temp_bytes.Length + 1;

			// Nothing is appended when no variable field exists, so packets with only fixed fields
			// end right after them.
			if(variableBodyFieldOffset > 0)
				fixedFieldWriter.Write(variableBodyStream.ToArray());

			return fixedFieldStream.ToArray();
		}
    }

    /// <summary>
    /// Request with no fields: GetBytes writes nothing and returns an empty array.
    /// </summary>
    public class Send_CM_ListPrivateProductReq : ISend {
		
		public static UInt16 Type = 1070;

        public static string GetPacketName()
        {
            return "CM_LIST_PRIVATE_PRODUCT_REQ";
        }
        public virtual UInt16 _Type { get { return Type; } }
        public virtual string _Name { get { return GetPacketName(); } }

        public virtual UInt16 GetPacketId()
        {
            return _Type;
        }
		
		public virtual byte[] GetBytes()
		{
			MemoryStream fixedFieldStream = new MemoryStream();
			BinaryWriter fixedFieldWriter = new BinaryWriter(fixedFieldStream);
			
			MemoryStream variableBodyStream = new MemoryStream();
			BinaryWriter variableBodyWriter = new BinaryWriter(variableBodyStream);
			int variableBodyFieldOffset = 0;

			if(variableBodyFieldOffset > 0)
				fixedFieldWriter.Write(variableBodyStream.ToArray());

			return fixedFieldStream.ToArray();
		}
    }

    /// <summary>
    /// Request of four UInt32 values serialised back to back in declaration order as 16 bytes, with
    /// no variable body.
    /// </summary>
    public class Send_CM_BuyAPrivateProductReq : ISend {
        public UInt32 shop_index;
        public UInt32 force;
        public UInt32 cost_gold;
        public UInt32 cost_ruby;
		
		public static UInt16 Type = 1071;

        public static string GetPacketName()
        {
            return "CM_BUY_APRIVATE_PRODUCT_REQ";
        }
        public virtual UInt16 _Type { get { return Type; } }
        public virtual string _Name { get { return GetPacketName(); } }

        public virtual UInt16 GetPacketId()
        {
            return _Type;
        }
		
		public virtual byte[] GetBytes()
		{
			MemoryStream fixedFieldStream = new MemoryStream();
			BinaryWriter fixedFieldWriter = new BinaryWriter(fixedFieldStream);
			
			MemoryStream variableBodyStream = new MemoryStream();
			BinaryWriter variableBodyWriter = new BinaryWriter(variableBodyStream);
			int variableBodyFieldOffset = 0;

			fixedFieldWriter.Write(shop_index);
			fixedFieldWriter.Write(force);
			fixedFieldWriter.Write(cost_gold);
			fixedFieldWriter.Write(cost_ruby);

			if(variableBodyFieldOffset > 0)
				fixedFieldWriter.Write(variableBodyStream.ToArray());

			return fixedFieldStream.ToArray();
		}
    }

    /// <summary>
    /// Field-less request; like Send_CM_ListPrivateProductReq, its GetBytes returns an empty array.
    /// </summary>
    public class Send_CM_CheckQuestReq : ISend {
		
		public static UInt16 Type = 1072;

        public static string GetPacketName()
        {
            return "CM_CHECK_QUEST_REQ";
        }
        public virtual UInt16 _Type { get { return Type; } }
        public virtual string _Name { get { return GetPacketName(); } }

        public virtual UInt16 GetPacketId()
        {
            return _Type;
        }
		
		public virtual byte[] GetBytes()
		{
			MemoryStream fixedFieldStream = new MemoryStream();
			BinaryWriter fixedFieldWriter = new BinaryWriter(fixedFieldStream);
			
			MemoryStream variableBodyStream = new MemoryStream();
			BinaryWriter variableBodyWriter = new BinaryWriter(variableBodyStream);
			int variableBodyFieldOffset = 0;

			if(variableBodyFieldOffset > 0)
				fixedFieldWriter.Write(variableBodyStream.ToArray());

			return fixedFieldStream.ToArray();
		}
    }

    /// <summary>
    /// Single UInt32 request: GetBytes yields exactly the 4 bytes of quest_index.
    /// </summary>
    public class Send_CM_ResolveQuestReq : ISend {
        public UInt32 quest_index;
		
		public static UInt16 Type = 1073;

        public static string GetPacketName()
        {
            return "CM_RESOLVE_QUEST_REQ";
        }
        public virtual UInt16 _Type { get { return Type; } }
        public virtual string _Name { get { return GetPacketName(); } }

        public virtual UInt16 GetPacketId()
        {
            return _Type;
        }
		
		public virtual byte[] GetBytes()
		{
			MemoryStream fixedFieldStream = new MemoryStream();
			BinaryWriter fixedFieldWriter = new BinaryWriter(fixedFieldStream);
			
			MemoryStream variableBodyStream = new MemoryStream();
			BinaryWriter variableBodyWriter = new BinaryWriter(variableBodyStream);
			int variableBodyFieldOffset = 0;

			fixedFieldWriter.Write(quest_index);

			if(variableBodyFieldOffset > 0)
				fixedFieldWriter.Write(variableBodyStream.ToArray());

			return fixedFieldStream.ToArray();
		}
    }

    /// <summary>
    /// Two UInt32 values, custom_index then custom_value, serialised as 8 bytes.
    /// </summary>
    public class Send_CM_SetAccountCustomReq : ISend {
        public UInt32 custom_index;
        public UInt32 custom_value;
		
		public static UInt16 Type = 1074;

        public static string GetPacketName()
        {
            return "CM_SET_ACCOUNT_CUSTOM_REQ";
        }
        public virtual UInt16 _Type { get { return Type; } }
        public virtual string _Name { get { return GetPacketName(); } }

        public virtual UInt16 GetPacketId()
        {
            return _Type;
        }
		
		public virtual byte[] GetBytes()
		{
			MemoryStream fixedFieldStream = new MemoryStream();
			BinaryWriter fixedFieldWriter = new BinaryWriter(fixedFieldStream);
			
			MemoryStream variableBodyStream = new MemoryStream();
			BinaryWriter variableBodyWriter = new BinaryWriter(variableBodyStream);
			int variableBodyFieldOffset = 0;

			fixedFieldWriter.Write(custom_index);
			fixedFieldWriter.Write(custom_value);

			if(variableBodyFieldOffset > 0)
				fixedFieldWriter.Write(variableBodyStream.ToArray());

			return fixedFieldStream.ToArray();
		}
    }

    /// <summary>
    /// Single UInt32 request serialised as the 4 bytes of product_index.
    /// </summary>
    public class Send_CM_PopupProductReq : ISend {
        public UInt32 product_index;
		
		public static UInt16 Type = 1075;

        public static string GetPacketName()
        {
            return "CM_POPUP_PRODUCT_REQ";
        }
        public virtual UInt16 _Type { get { return Type; } }
        public virtual string _Name { get { return GetPacketName(); } }

        public virtual UInt16 GetPacketId()
        {
            return _Type;
        }
		
		public virtual byte[] GetBytes()
		{
			MemoryStream fixedFieldStream = new MemoryStream();
			BinaryWriter fixedFieldWriter = new BinaryWriter(fixedFieldStream);
			
			MemoryStream variableBodyStream = new MemoryStream();
			BinaryWriter variableBodyWriter = new BinaryWriter(variableBodyStream);
			int variableBodyFieldOffset = 0;

			fixedFieldWriter.Write(product_index);

			if(variableBodyFieldOffset > 0)
				fixedFieldWriter.Write(variableBodyStream.ToArray());

			return fixedFieldStream.ToArray();
		}
    }

    /// <summary>
    /// Single UInt64 request; start_product_index is written as 8 bytes.
    /// </summary>
    public class Send_CM_ListAccountShopLimitReq : ISend {
        public UInt64 start_product_index;
		
		public static UInt16 Type = 1076;

        public static string GetPacketName()
        {
            return "CM_LIST_ACCOUNT_SHOP_LIMIT_REQ";
        }
        public virtual UInt16 _Type { get { return Type; } }
        public virtual string _Name { get { return GetPacketName(); } }

        public virtual UInt16 GetPacketId()
        {
            return _Type;
        }
		
		public virtual byte[] GetBytes()
		{
			MemoryStream fixedFieldStream = new MemoryStream();
			BinaryWriter fixedFieldWriter = new BinaryWriter(fixedFieldStream);
			
			MemoryStream variableBodyStream = new MemoryStream();
			BinaryWriter variableBodyWriter = new BinaryWriter(variableBodyStream);
			int variableBodyFieldOffset = 0;

			fixedFieldWriter.Write(start_product_index);

			if(variableBodyFieldOffset > 0)
				fixedFieldWriter.Write(variableBodyStream.ToArray());

			return fixedFieldStream.ToArray();
		}
    }

    /// <summary>
    /// Serialises to the 4 bytes of ad_index; Send_CM_ResolveAdReq has the same layout and differs
    /// only in Type and name.
    /// </summary>
    public class Send_CM_StartAdReq : ISend {
        public UInt32 ad_index;
		
		public static UInt16 Type = 1077;

        public static string GetPacketName()
        {
            return "CM_START_AD_REQ";
        }
        public virtual UInt16 _Type { get { return Type; } }
        public virtual string _Name { get { return GetPacketName(); } }

        public virtual UInt16 GetPacketId()
        {
            return _Type;
        }
		
		public virtual byte[] GetBytes()
		{
			MemoryStream fixedFieldStream = new MemoryStream();
			BinaryWriter fixedFieldWriter = new BinaryWriter(fixedFieldStream);
			
			MemoryStream variableBodyStream = new MemoryStream();
			BinaryWriter variableBodyWriter = new BinaryWriter(variableBodyStream);
			int variableBodyFieldOffset = 0;

			fixedFieldWriter.Write(ad_index);

			if(variableBodyFieldOffset > 0)
				fixedFieldWriter.Write(variableBodyStream.ToArray());

			return fixedFieldStream.ToArray();
		}
    }

    public class Send_CM_ResolveAdReq : ISend {
        public UInt32 ad_index;
		
		public static UInt16 Type = 1078;

        public static string GetPacketName()
        {
            return "CM_RESOLVE_AD_REQ";
        }
        public virtual UInt16 _Type { get { return Type; } }
        public virtual string _Name { get { return GetPacketName(); } }

        public virtual UInt16 GetPacketId()
        {
            return _Type;
        }
		
		public virtual byte[] GetBytes()
		{
			MemoryStream fixedFieldStream = new MemoryStream();
			BinaryWriter fixedFieldWriter = new BinaryWriter(fixedFieldStream);
			
			MemoryStream variableBodyStream = new MemoryStream();
			BinaryWriter variableBodyWriter = new BinaryWriter(variableBodyStream);
			int variableBodyFieldOffset = 0;

			fixedFieldWriter.Write(ad_index);

			if(variableBodyFieldOffset > 0)
				fixedFieldWriter.Write(variableBodyStream.ToArray());

			return fixedFieldStream.ToArray();
		}
    }

    /// <summary>
    /// Single UInt64 request; start_ad_index is written as 8 bytes.
    /// </summary>
    public class Send_CM_ListAccountAdReq : ISend {
        public UInt64 start_ad_index;
		
		public static UInt16 Type = 1079;

        public static string GetPacketName()
        {
            return "CM_LIST_ACCOUNT_AD_REQ";
        }
        public virtual UInt16 _Type { get { return Type; } }
        public virtual string _Name { get { return GetPacketName(); } }

        public virtual UInt16 GetPacketId()
        {
            return _Type;
        }
		
		public virtual byte[] GetBytes()
		{
			MemoryStream fixedFieldStream = new MemoryStream();
			BinaryWriter fixedFieldWriter = new BinaryWriter(fixedFieldStream);
			
			MemoryStream variableBodyStream = new MemoryStream();
			BinaryWriter variableBodyWriter = new BinaryWriter(variableBodyStream);
			int variableBodyFieldOffset = 0;

			fixedFieldWriter.Write(start_ad_index);

			if(variableBodyFieldOffset > 0)
				fixedFieldWriter.Write(variableBodyStream.ToArray());

			return fixedFieldStream.ToArray();
		}
    }

    /// <summary>
    /// Request exercising every field kind the serialiser supports: fixed scalars, fixed-length
    /// arrays, bounded and fixed-width strings, a length-prefixed byte array, and arrays of records
    /// that themselves contain strings and nested arrays.
    /// </summary>
    public class Send_CM_PacketTestReq : ISend {
        public ulong version;  
        public ulong client_key;  
        /// <summary>
        /// Must keep exactly 4 elements; GetBytes asserts this and writes them as 16 fixed bytes.
        /// </summary>
        public UInt32[] dword_array = new UInt32[4];
        /// <summary>
        /// Written as exactly 16 bytes: a shorter array is zero-padded and extra bytes are dropped.
        /// </summary>
        public byte[] binary_16 = new byte[16];
        public const uint astring_var__constrain_max_size = 16;
		public string astring_var;
		/// <summary>
		/// Fixed-width string with no max constant: it is cut or padded to 8 characters plus a
		/// terminator and stored inline in the fixed part, not in the variable body.
		/// </summary>
		public string astring_8;
        public const uint binary_var__constrain_max_size = 16;
		public byte[] binary_var;
        public const uint arr1__constrain_max_size = 16;
		public Struct_arr1[] arr1;
        /// <summary>
        /// Each element is stored as a 22-byte record in the variable body: a UInt64 string offset,
        /// an Int32, and the UInt16 count and UInt64 offset of inarr1. Its string and inner records
        /// follow after all the records.
        /// </summary>
        public class Struct_arr1 {
            public const uint  arr1_str__constrain_max_size = 16;
			public string arr1_str;
			public Int32 arr1_i32;
            public const uint  inarr1__constrain_max_size = 16;
			public Struct_inarr1[] inarr1;
            /// <summary>
            /// Stored as a 12-byte record: the UInt64 offset of inarr1_str followed by inarr1_i32.
            /// </summary>
            public class Struct_inarr1 {
                public const uint  inarr1_str__constrain_max_size = 16;
				public string inarr1_str;
				public Int32 inarr1_i32;
            }
        }

        /// <summary>
        /// Written inline in the fixed part: a UInt64 offset to arr2_str in the variable body, then
        /// arr2_int32.
        /// </summary>
        public class Struct_arr_4 {
            public const uint  arr2_str__constrain_max_size = 16;
			public string arr2_str;
			public Int32 arr2_int32;
        }
        /// <summary>
        /// Starts as four null entries; every entry must be set before GetBytes, which reads each
        /// one's fields.
        /// </summary>
        public Struct_arr_4[] arr_4 = new Struct_arr_4[4];
        public class Struct_user_list {
            public const uint  acct_id__constrain_max_size = 16;
			public string acct_id;
			public UInt32 team;
            public const uint  rewards__constrain_max_size = 16;
			public Struct_rewards[] rewards;
            /// <summary>
            /// Stored as a 12-byte record of exp, gold and gem, in that order.
            /// </summary>
            public class Struct_rewards {
				public UInt32 exp;
				public UInt32 gold;
				public UInt32 gem;
            }
        }
        /// <summary>
        /// Starts as eight null entries, all of which must be set before GetBytes; each becomes an
        /// inline offset, team, count and offset in the fixed part.
        /// </summary>
        public Struct_user_list[] user_list = new Struct_user_list[8];
		
		public static UInt16 Type = 1080;

        public static string GetPacketName()
        {
            return "CM_PACKET_TEST_REQ";
        }
        public virtual UInt16 _Type { get { return Type; } }
        public virtual string _Name { get { return GetPacketName(); } }

        public virtual UInt16 GetPacketId()
        {
            return _Type;
        }
		
		/// <summary>
		/// Fields are written in declaration order. Arrays of records reserve their record space in
		/// the variable body first and then write any strings or nested arrays after those records,
		/// so offsets stored inside records still count from the start of the whole variable body.
		/// </summary>
		public virtual byte[] GetBytes()
		{
			MemoryStream fixedFieldStream = new MemoryStream();
			BinaryWriter fixedFieldWriter = new BinaryWriter(fixedFieldStream);
			
			MemoryStream variableBodyStream = new MemoryStream();
			BinaryWriter variableBodyWriter = new BinaryWriter(variableBodyStream);
			int variableBodyFieldOffset = 0;

			fixedFieldWriter.Write(version);
			fixedFieldWriter.Write(client_key);
			{
                Trace.Assert(dword_array.Length == 4);
				for(int i = 0; i < 4; ++i)
					fixedFieldWriter.Write(dword_array[i]);
			}
			// Bounded string handled like those in Send_CM_DeleteAccountReq: an inline offset,
			// then body bytes plus a 0 terminator.
			if(astring_var == null) astring_var = ""; Trace.Assert(astring_var.Length <= astring_var__constrain_max_size);
			fixedFieldWriter.Write((UInt64)variableBodyFieldOffset);
			byte[] astring_var_temp_bytes = Util.MBCS.GetBytes(astring_var); variableBodyWriter.Write(astring_var_temp_bytes);  variableBodyWriter.Write((byte)0);  variableBodyFieldOffset += astring_var_temp_bytes.Length + 1;
			if(astring_8 == null) astring_8 = "";
			// Works on a copy, so astring_8 itself is changed only by the null-to-empty
			// replacement.
			string astring_8_temp_string = (string)astring_8.Clone();
			if(astring_8_temp_string.Length > 8)
				astring_8_temp_string = astring_8.Substring(0, 8);
			// Padding uses the original length, so for "ab" six 0 characters are added to reach 8,
			// and a string longer than 8 gets no padding after truncation.
			for(int i = 0; i < 8 - astring_8.Length; ++i)
				astring_8_temp_string += "\0";
			// A ninth 0 character follows, so the encoded field is always built from 9 characters.
			astring_8_temp_string += "\0";
			byte[] astring_8_temp_bytes = Util.MBCS.GetBytes(astring_8_temp_string); fixedFieldWriter.Write(astring_8_temp_bytes);
			if(binary_var == null)
				binary_var = new byte[0];
			Trace.Assert(binary_var.Length <= binary_var__constrain_max_size);
			// Unlike strings, the byte array carries its length as a UInt16 before its offset and
			// gets no terminator in the body.
			fixedFieldWriter.Write((UInt16)binary_var.Length);
			fixedFieldWriter.Write((UInt64)variableBodyFieldOffset);
			variableBodyWriter.Write(binary_var);
			variableBodyFieldOffset += binary_var.Length;
			{
                int temp_length = Math.Min(binary_16.Length, 16);
				for(int i = 0; i < temp_length; ++i) fixedFieldWriter.Write(binary_16[i]);
			}
			// Pads to 16 when binary_16 is shorter; a longer array makes this loop run zero times,
			// so the field stays at 16 bytes.
			for(int i = 0; i < 16 - binary_16.Length; ++i) fixedFieldWriter.Write((Byte)0);
			if(arr1 == null)
				arr1 = new Struct_arr1[0];
			Trace.Assert(arr1.Length <= arr1__constrain_max_size);
			// Count then offset, mirroring binary_var; the offset is where the first 22-byte
			// record will start.
			fixedFieldWriter.Write((UInt16)arr1.Length);
			fixedFieldWriter.Write((UInt64)variableBodyFieldOffset);
			// Reserves the record area up front: each record is 8+4+2+8 = 22 bytes, so 3 elements
			// move the offset by 66 and strings land after the records.
			variableBodyFieldOffset += 22 * arr1.Length;
			{
                // Records go straight into the variable body through variableBodyFieldParamWriter,
                // while each element's string and inner array go to a side stream that is appended
                // after all records.
                BinaryWriter variableBodyFieldParamWriter = variableBodyWriter;
                MemoryStream variableBodyFieldMemoryStream = new MemoryStream();
                BinaryWriter variableBodyFieldMemoryWriter = new BinaryWriter(variableBodyFieldMemoryStream);
                // Tracks the variable-body position of the next byte in the side stream, starting
                // just past the reserved records.
                int variableBodyFieldInnerOffset = variableBodyFieldOffset;
				Struct_arr1[] tempList = arr1;
				foreach(Struct_arr1 temp_var in tempList) {
			if(temp_var.arr1_str == null) temp_var.arr1_str = ""; Trace.Assert(temp_var.arr1_str.Length <= Struct_arr1.arr1_str__constrain_max_size);
			// Example: with the body at V before arr1 and one element, the record's string offset
			// is V+22; a 2-byte string plus terminator then moves the inner offset to V+25.
			variableBodyFieldParamWriter.Write((UInt64)variableBodyFieldInnerOffset);
			byte[] temp_var_arr1_str_temp_bytes = Util.MBCS.GetBytes(temp_var.arr1_str); variableBodyFieldMemoryWriter.Write(temp_var_arr1_str_temp_bytes);  variableBodyFieldMemoryWriter.Write((byte)0);  variableBodyFieldInnerOffset += temp_var_arr1_str_temp_bytes.Length + 1;
			variableBodyFieldParamWriter.Write(temp_var.arr1_i32);
			if(temp_var.inarr1 == null)
				temp_var.inarr1 = new Struct_arr1.Struct_inarr1[0];
			Trace.Assert(temp_var.inarr1.Length <= Struct_arr1.inarr1__constrain_max_size);
			variableBodyFieldParamWriter.Write((UInt16)temp_var.inarr1.Length);
			variableBodyFieldParamWriter.Write((UInt64)variableBodyFieldInnerOffset);
			// Reserves 12 bytes per inner record in the side stream: continuing the example, one
			// inner entry gets offset V+25 and the inner offset moves to V+37.
			variableBodyFieldInnerOffset += 12 * temp_var.inarr1.Length;
			{
                // Same scheme one level down: inner records go into the element side stream, and
                // their strings go into a further stream appended after them.
                BinaryWriter variableBodyFieldInnerParamWriter = variableBodyFieldMemoryWriter;
                MemoryStream variableBodyFieldInnerMemoryStream = new MemoryStream();
                BinaryWriter variableBodyFieldInnerMemoryWriter = new BinaryWriter(variableBodyFieldInnerMemoryStream);
                int variableBodyFieldInnerInnerOffset = variableBodyFieldInnerOffset;
				Struct_arr1.Struct_inarr1[] tempInnerList = temp_var.inarr1;
				foreach(Struct_arr1.Struct_inarr1 inarr1_entry in tempInnerList) {
			if(inarr1_entry.inarr1_str == null) inarr1_entry.inarr1_str = ""; Trace.Assert(inarr1_entry.inarr1_str.Length <= Struct_arr1.Struct_inarr1.inarr1_str__constrain_max_size);
			// With a 3-byte inner string, the inner record points at V+37 and the next free
			// position becomes V+41.
			variableBodyFieldInnerParamWriter.Write((UInt64)variableBodyFieldInnerInnerOffset);
			byte[] temp_var_inarr1_str_temp_bytes = Util.MBCS.GetBytes(inarr1_entry.inarr1_str); variableBodyFieldInnerMemoryWriter.Write(temp_var_inarr1_str_temp_bytes);  variableBodyFieldInnerMemoryWriter.Write((byte)0);  variableBodyFieldInnerInnerOffset += temp_var_inarr1_str_temp_bytes.Length + 1;
			variableBodyFieldInnerParamWriter.Write(inarr1_entry.inarr1_i32);
				}
                // Appended only if some inner string bytes were written, which keeps the side
                // stream aligned with variableBodyFieldInnerOffset.
                if(variableBodyFieldInnerInnerOffset > variableBodyFieldInnerOffset)
                    variableBodyFieldInnerParamWriter.Write(variableBodyFieldInnerMemoryStream.ToArray());
                // Carries the position forward so the next element's string offset follows this
                // element's inner data.
                variableBodyFieldInnerOffset =  variableBodyFieldInnerInnerOffset;
                variableBodyFieldInnerMemoryStream = null;
                variableBodyFieldInnerMemoryWriter = null;
                }
				}
                // Attaches the strings and nested records after the record area; in the example
                // the side stream holds 3+12+4 = 19 bytes and the body ends at V+41.
                if(variableBodyFieldInnerOffset > variableBodyFieldOffset)
                    variableBodyFieldParamWriter.Write(variableBodyFieldMemoryStream.ToArray());
                variableBodyFieldOffset =  variableBodyFieldInnerOffset;
                variableBodyFieldMemoryStream = null;
                variableBodyFieldMemoryWriter = null;
                }
            {
                // Asserts exactly four entries, each stored inline as an offset and an Int32.
                Trace.Assert(arr_4.Length == 4);
				for(int idx = 0; idx < 4; ++idx) {
			Struct_arr_4 temp_var = arr_4[idx];
			if(temp_var.arr2_str == null) temp_var.arr2_str = ""; Trace.Assert(temp_var.arr2_str.Length <= Struct_arr_4.arr2_str__constrain_max_size);
			fixedFieldWriter.Write((UInt64)variableBodyFieldOffset);
			byte[] temp_var_arr2_str_temp_bytes = Util.MBCS.GetBytes(temp_var.arr2_str); variableBodyWriter.Write(temp_var_arr2_str_temp_bytes);  variableBodyWriter.Write((byte)0);  variableBodyFieldOffset += temp_var_arr2_str_temp_bytes.Length + 1;
			fixedFieldWriter.Write(temp_var.arr2_int32);
				}
			}
            {
                // Asserts exactly eight entries.
                Trace.Assert(user_list.Length == 8);
				for(int idx = 0; idx < 8; ++idx) {
			Struct_user_list temp_var = user_list[idx];
			if(temp_var.acct_id == null) temp_var.acct_id = ""; Trace.Assert(temp_var.acct_id.Length <= Struct_user_list.acct_id__constrain_max_size);
			fixedFieldWriter.Write((UInt64)variableBodyFieldOffset);
			byte[] temp_var_acct_id_temp_bytes = Util.MBCS.GetBytes(temp_var.acct_id); variableBodyWriter.Write(temp_var_acct_id_temp_bytes);  variableBodyWriter.Write((byte)0);  variableBodyFieldOffset += temp_var_acct_id_temp_bytes.Length + 1;
			fixedFieldWriter.Write(temp_var.team);
			if(temp_var.rewards == null)
				temp_var.rewards = new Struct_user_list.Struct_rewards[0];
			Trace.Assert(temp_var.rewards.Length <= Struct_user_list.rewards__constrain_max_size);
			fixedFieldWriter.Write((UInt16)temp_var.rewards.Length);
			fixedFieldWriter.Write((UInt64)variableBodyFieldOffset);
			// Reserves 12 bytes per reward; the loop below fills exactly that space, keeping the
			// body size equal to the offset.
			variableBodyFieldOffset += 12 * temp_var.rewards.Length;
			{
                // Rewards have no strings, so each is written directly into the body at the
                // reserved position and nothing is appended afterward.
                BinaryWriter variableBodyFieldParamWriter = variableBodyWriter;
                MemoryStream variableBodyFieldMemoryStream = new MemoryStream();
                int variableBodyFieldInnerOffset = variableBodyFieldOffset;
				Struct_user_list.Struct_rewards[] tempList = temp_var.rewards;
				foreach(Struct_user_list.Struct_rewards reward in tempList) {
			variableBodyFieldParamWriter.Write(reward.exp);
			variableBodyFieldParamWriter.Write(reward.gold);
			variableBodyFieldParamWriter.Write(reward.gem);
				}
                if(variableBodyFieldInnerOffset > variableBodyFieldOffset)
                    variableBodyFieldParamWriter.Write(variableBodyFieldMemoryStream.ToArray());
                variableBodyFieldOffset =  variableBodyFieldInnerOffset;
                variableBodyFieldMemoryStream = null;
                }
				}
			}

			// Joins the two parts; every offset above is relative to this point in the returned
			// array.
			if(variableBodyFieldOffset > 0)
				fixedFieldWriter.Write(variableBodyStream.ToArray());

			return fixedFieldStream.ToArray();
		}
    }
}
#pragma warning restore 618, 612
