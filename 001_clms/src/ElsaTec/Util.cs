using System;

using System.Net.Sockets;

namespace ElsaTec {
    public class Util
    {
        /// <summary>
        /// Returns max_ap minus one point per full 300 seconds still left before time_to_max_ap;
        /// e.g. max 10 with 900 s left gives 10 - 3 = 7.
        /// </summary>
        public static int GetCurrentAP(int max_ap, DateTime time_to_max_ap, DateTime server_time)
        {
            long time_to_max = time_to_max_ap.ToFileTime();
            long time_now = server_time.ToFileTime();
            // FILETIME ticks are 100 ns, so dividing by 10,000,000 turns the tick difference into
            // whole seconds.
            long seconds_left = ((time_to_max - time_now) / 10000000);
            // A time_to_max_ap already past gives max_ap, not more.
            int currAP = max_ap - (int)(Math.Max(0, seconds_left) / 300);

            return currAP;
        }

        /// <summary>
        /// Exactly 256 three-letter words, so any byte value indexes one word and each word maps
        /// back to one byte.
        /// </summary>
        static public string[] words = new string[] { "ace", "add", "age", "ago", "aha", "aid", "aim", "air", "ale",
"all", "and", "any", "ape", "arc", "are", "arm", "art", "ash", "ask", "axe", 
"bad", "bag", "bar", "bat", "bay", "bed", "bee", "beg", "bet", "bid", "big", 
"bin", "bit", "boa", "bog", "boo", "bow", "box", "boy", "bro", "bug", "bus", 
"but", "buy", "cab", "cad", "can", "cap", "car", "cat", "cob", "con", "cop", 
"cow", "cue", "cup", "cut", "dad", "day", "den", "did", "die", "dig", "doe", 
"dog", "doo", "dot", "dry", "due", "dug", "duo", "dye", "ear", "eat", "eel", 
"egg", "ego", "elf", "elk", "end", "eve", "eye", "fan", "far", "fat", "fax", 
"fee", "fit", "fix", "flu", "fly", "foe", "fog", "for", "fox", "fry", "fun", 
"fur", "gag", "gap", "gas", "gay", "gel", "gem", "get", "god", "got", "gun", 
"guy", "gym", "had", "ham", "has", "hat", "hay", "hen", "her", "hex", "hey", 
"him", "hip", "his", "hit", "hoe", "hot", "how", "hub", "hut", "ice", "ill", 
"imp", "ink", "inn", "ion", "its", "ivy", "jam", "jar", "jaw", "jet", "joy", 
"kid", "kin", "kit", "lab", "lag", "lap", "law", "lay", "leg", "let", "lie", 
"lip", "log", "lot", "low", "lux", "mad", "man", "map", "may", "met", "mix", 
"moo", "mud", "mug", "nag", "nah", "nap", "nee", "net", "nil", "nip", "nit", 
"nix", "nod", "nor", "not", "now", "nut", "oaf", "oak", "oar", "oat", "odd", 
"ode", "ohm", "oil", "old", "one", "orb", "orc", "ore", "our", "out", "owl", 
"own", "pad", "pal", "pan", "paw", "pay", "peg", "pen", "per", "pet", "pie", 
"pig", "pin", "pip", "pit", "ply", "poo", "pop", "pot", "pow", "pub", "pug", 
"put", "rag", "rap", "rat", "raw", "ray", "red", "rip", "rob", "rod", "row", 
"rub", "rum", "run", "sad", "sap", "sat", "saw", "sax", "say", "sea", "see", 
"set", "sex", "she", "shy", "sin", "sip", "sir", "sit", "six", "ska", "ski", 
"sky", "sly", "sod", "sol", "son", "sop", "sow", "soy", "spa", "spy", "sty", 
"sub", "sue", "sum", "sun", "tad", "tag", "tam", "tan", "tap", "tar", "tax", 
"tea", "tee", "ten", "the", "thy", "tic", "tie", "tin", "tip", "tit", "toe", 
"ton", "too", "top", "tot", "tow", "toy", "try", "tut", "tux", "two", "use", 
"vat", "vet", "via", "vie", "vis", "viz", "vow", "wag", "wan", "war", "was", 
"wax", "way", "web", "wed", "wee", "wet", "wey", "who", "why", "wig", "wit", 
"woe", "won", "woo", "wow", "wry", "yak", "yam", "yap", "yea", "yen", "yep", 
"yes", "yet", "yip", "yon", "you", "yum", "zag", "zap", "zig", "zit", "zoo" };

        /// <summary>
        /// Both multiplier constants are odd, so each xor-shift and multiply step is a bijection on
        /// 32 bits and unhash can reverse it.
        /// </summary>
        public static uint hash(uint x)
        {
            x = ((x >> 16) ^ x) * 0x45d9f3b;
            x = ((x >> 16) ^ x) * 0x45d9f3b;
            x = (x >> 16) ^ x;
            return x;
        }

        /// <summary>
        /// Runs the same steps as hash with 0x119de1f3, the inverse of 0x45d9f3b modulo 2^32, so
        /// unhash(hash(x)) == x for every x.
        /// </summary>
        public static uint unhash(uint x)
        {
            Console.WriteLine("x: {0}", x);
            x = ((x >> 16) ^ x) * 0x119de1f3;
            Console.WriteLine("((x >> 16) ^ x) * 0x119de1f3: {0}", x);
            x = ((x >> 16) ^ x) * 0x119de1f3;
            Console.WriteLine("((x >> 16) ^ x) * 0x119de1f3: {0}", x);
            x = (x >> 16) ^ x;
            Console.WriteLine("((x >> 16) ^ x) {0}", x);
            return x;
        }

        /// <summary>
        /// Turns an account number into four words, one per byte of its hash, most significant byte
        /// first, e.g. "ace add age ago" style codes.
        /// </summary>
        public unsafe static string GetStringFromAcctId(UInt32 acct_id)
        {
            UInt32 hash_id = hash(acct_id);
            // Reads the uint's bytes in machine order, which is why the array is reversed on
            // little-endian hosts.
            byte* p = (byte*) &hash_id;

            byte[] buf = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                buf[i] = p[i];
            }
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(buf);
            }

            return words[buf[0]] + " " + words[buf[1]] + " " + words[buf[2]] + " " + words[buf[3]];
        }

        /// <summary>
        /// Linear search; returns -1 for a word not in the table.
        /// </summary>
        public static int GetCodeFromString(string word)
        {
            for (int i = 0; i < words.Length; i++)
            {
                if (words[i] == word) return i;
            }
            return -1;
        }

        /// <summary>
        /// Expects exactly four space-separated words; fewer throws IndexOutOfRangeException, and
        /// an unknown word gives -1, which the byte cast turns into 255.
        /// </summary>
        public static UInt32 GetStringToAcctId(string acct_code)
        {
            string[] splitted = acct_code.Split(' ');
            byte[] buf = new byte[4];
            buf[0] = (byte) GetCodeFromString(splitted[0]);
            buf[1] = (byte) GetCodeFromString(splitted[1]);
            buf[2] = (byte) GetCodeFromString(splitted[2]);
            buf[3] = (byte) GetCodeFromString(splitted[3]);
            // Undoes the big-endian order that GetStringFromAcctId produced so BitConverter reads
            // the same hash value back.
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(buf);
            }
            return unhash(BitConverter.ToUInt32(buf, 0));
        }
    }


	/// <summary>
	/// Single-threaded TCP client: Start connects, then the owner must call Update regularly to
	/// finish pending reads and raise callbacks.
	/// </summary>
	public class Socket
	{
		
		public String LastError {
			get;
			set;
		}
		/// <summary>
		/// Returns false and sets LastError when the connect fails; no read is started in that
		/// case.
		/// </summary>
		public bool Start()
		{
			try
			{
				tcp_.Connect(ip_, port_);
			}
			catch (System.ArgumentNullException e)
			{
				Console.WriteLine("ArgumentNullException: {0}", e.Message);
				LastError = e.Message;
                return false;
			}
			catch (SocketException e)
			{
				Console.WriteLine("SocketException: {0}", e.Message);
				LastError = e.Message;
                return false;
			}
			catch (Exception e)
			{
				Console.WriteLine("Exception: {0}", e.Message);
				LastError = e.Message;
                return false;
			}
			
			ns_ = tcp_.GetStream();
			socket_read_ = new SocketRead(ns_.Read);
			
			connected_ = true;
			if (callbackConnected != null) {
				callbackConnected();
			}	
			// 주의: BeginRead이후에는 Stream에 TCP/IP 송수신이 불가능 하다.
			// MSDN의 BeginRead참조.
			StartRead_();
            return true;
		}
		
		
		/// <summary>
		/// Both the client and the stream are closed; calling this before a successful Start leaves
		/// ns_ null and throws.
		/// </summary>
		public void Stop()
		{
			tcp_.Close();
			ns_.Close();
		}


		/// <summary>
		/// Blocking write on the same stream a read may be pending on; throws if Start has not
		/// succeeded.
		/// </summary>
		public void Send(Byte[] data)
		{
			ns_.Write(data, 0, data.Length);
		}
		
		
		// 스레드를 안 쓰고 폴링 기반으로 비동기 TCP 소켓 업데이트 처리.
		public  void Update()
		{
			// Starts a read only when none is pending, then polls it, so each Update finishes at
			// most one read.
			StartRead_();
			
			if (read_ar_ != null) {
				if (read_ar_.IsCompleted) {
					ReadCallback_(read_ar_);
				}
			}
		}
		
		
		/// <summary>
		/// Issues a read only when read_ar_ is null; a failure here marks the socket disconnected
		/// instead of throwing.
		/// </summary>
		private void StartRead_()
		{
			//
			// MSDN참조: BeginRead는 IOException과 ObjectDisposedException을 발생
			//           가능.
			//           네크워크 단절에 대비해서 항상 try/catch로 이를 잡을
			//           수 있도록.
			//
			read_bytes_ = 0;
			try {
				//
				// 주의: BeginRead이후에는 Stream에 TCP/IP 송수신이 불가능
				// 하다. MSDN의 BeginRead참조.
				//
				if (read_ar_ == null)
				{
					// NetworkStream은 비동기 콜백 처리가 불가능. 따라서
					// 대리자 SocketRead를 이용해서 우회해 비동기 Read처리.
					read_ar_ = socket_read_.BeginInvoke(read_buffer_, 0, read_buffer_.Length, null, null);

				}
			} catch (System.Exception e) {
				Console.WriteLine("Exception: {0}", e.Message);
				connected_ = false;
			}
		}
		
		
		/// <summary>
		/// Completes one read and clears read_ar_, reports the bytes to the receive callback, then
		/// starts the next read.
		/// </summary>
		private void ReadCallback_(IAsyncResult ar)
		{
			int ret = 0;
			
			// MSDN 참조: Stream.EndRead는 IOException을 발생**가능** --> catch버
			// 그룹에 도움말 요청. 그리고 크래쉬 발생.
			// 이유는 모르겠고 대충 에러항목만 무시하도록 함. MSDN강추. 막상
			// EndRead를 호출하는게 잘못?

			try
			{
				// An IOException here is treated like a zero-byte read, so it ends the connection
				// through the disconnect path.
				ret = socket_read_.EndInvoke(ar);
			}
			catch (System.IO.IOException e)
			{
				Console.WriteLine("IOException: {0}", e.Message);
				ret = 0;
			}
			// The result is spent: the next Update starts a new read, even when the stream ended or a
			// callback below throws.
			read_ar_ = null;
			
			// read_bytes_ is reset to 0 in StartRead_, so this is just the byte count of this one
			// read.
			read_bytes_ += ret;
			
			if (ret == 0)
			{
				// MSDN의 Read의 경우라고 명시되어 있다. BeginRead(=콜백):
				// Note A return value of zero indicates the end of the 
				//      stream.
				// --> 서버의 비정상 종료
				if (callbackDisconnected != null) {
					callbackDisconnected();			
				}
				connected_ = false;
				return;
			}

			if (callbackReceive != null) {
				//
				// 이름주의: 이름의 어감상 "원하는 바이트만큼 보냈으나 원치않는
				// 추가 데이터가 수신됐을 경우" 콜백이 호출될 것으로 생각하기 
				// 쉽겠으나 이는 단지 TCP/IP 프로토콜 전체에 대한 수신 패킷이 
				// 들어왔다는 정도의 의미를 갖는 콜백임.
                callbackReceive(read_buffer_, read_bytes_);
			}
			
			// 주의: BeginRead이후에는 Stream에 TCP/IP 송수신이 불가능 하다.
			// MSDN의 BeginRead참조.
			read_ar_ = null;
			StartRead_();
		}
		
		delegate int SocketRead(byte[] buffer, int offset, int size);
		
		private string ip_ = null;
		private int port_ = 0;
		
		private NetworkStream ns_ = null;
		private TcpClient tcp_ = null; //	 http://msdn.microsoft.com/en-us/library/system.net.sockets.tcpclient.aspx
		
		private byte[] read_buffer_ = null;
		private int read_bytes_ = 0;
		private IAsyncResult read_ar_ = null;
		private SocketRead socket_read_ = null;
		
		private string lastError = null;
		private volatile bool connected_ = false;
		
		public bool Connected { get { return connected_; } }
		
		public CallbackConnected CallbackConnected { set { callbackConnected = value; } }
		public CallbackDisconnected CallbackDisconnected { set { callbackDisconnected = value; } }
		public CallbackReceive CallbackReceive { set { callbackReceive = value; } }
		
		private CallbackConnected callbackConnected = null;
		private CallbackDisconnected callbackDisconnected = null;
		private CallbackReceive callbackReceive = null;

        public Socket(string ip, int port)
		{
			connected_ = false;
		
			ip_ = ip;
			port_ = port;
			
					
			// One read returns at most 8 KB.
			read_buffer_ = new Byte[8*1024];
			tcp_ = new TcpClient();
			// Disables Nagle so small messages go out at once.
			tcp_.NoDelay = true;
		}		
	}
    

}
