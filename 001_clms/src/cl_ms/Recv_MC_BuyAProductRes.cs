using System;
using System.Collections.Generic;
using System.IO;


namespace cl_ms {
    /// <summary>
    /// 응답 : 제품 구입 요청에 대한 응답
    /// </summary>
    public class Recv_MC_BuyAProductRes {
        /// <summary>
        /// 요청 처리 결과
	/// 종류(eMsg_Result) : S_OK, E_EXCEEDED_HOUR_LIMIT, E_LACK_OF_CASH, E_LACK_OF_GOLD, E_LACK_OF_RUBY, E_LACK_OF_HONOR, E_LACK_OF_AP, E_NOT_TO_FREE_PRODUCT_YET
        /// </summary>
        public uint result;
        /// <summary>
        /// 구입한 제품 인덱스
	/// 값 제약 : INDEX
        /// </summary>
        public uint product_index;
        /// <summary>
        /// 지불한 현금
        /// </summary>
        public uint cost_cash;
        /// <summary>
        /// 지불한 골드
        /// </summary>
        public uint cost_gold;
        /// <summary>
        /// 지불한 루비
        /// </summary>
        public uint cost_ruby;
        /// <summary>
        /// 지불한 명예
        /// </summary>
        public uint cost_honor;
        /// <summary>
        /// 실제로 지출한 수신인의 계정명
        /// 크기 제약 : 100
        /// </summary>
        public const uint receiver_acct_name__constrain_max_size = 100;
        /// <summary>
        /// 실제로 지출한 수신인의 계정명
        /// 크기 제약 : 100
        /// </summary>
        public string receiver_acct_name;
        /// <summary>
        /// 사용한 수신인 무료 이용권 갯수
        /// </summary>
        public uint use_ticket;
        /// <summary>
        /// 갱신되는 수신인의 다음 무료 제품 구입 허용 시각
        /// </summary>
        public DateTime new_time_to_free_product;
        /// <summary>
        /// 추가로 획득한 골드
        /// </summary>
        public int accquired_gold;
        /// <summary>
        /// 추가로 획득한 루비
        /// </summary>
        public int accquired_ruby;
        /// <summary>
        /// 추가로 획득한 명예
        /// </summary>
        public int accquired_honor;
        /// <summary>
        /// 추가로 획득한 경험치
        /// </summary>
        public int accquired_exp;
        /// <summary>
        /// 갱신되는 다음 행동력 계약 완료 시각
        /// </summary>
        public DateTime time_to_max_ap;
        /// <summary>
        /// 추가로 획득한 아이템 목록
        /// 크기 제약 : 25
        /// </summary>
        public const uint accquired_item_list__constrain_max_size = 25;
        /// <summary>
        /// 추가로 획득한 아이템 목록
        /// 크기 제약 : 25
        /// </summary>
        public Struct_accquired_item_list[] accquired_item_list;
        /// <summary>
        /// 추가로 획득한 에이전트 목록
        /// 크기 제약 : 1
        /// </summary>
        public const uint accquired_char_list__constrain_max_size = 1;
        /// <summary>
        /// 추가로 획득한 에이전트 목록
        /// 크기 제약 : 1
        /// </summary>
        public Struct_accquired_char_list[] accquired_char_list;
		
        public class Struct_accquired_item_list {
            /// <summary>
            /// 아이템 아이디
            /// </summary>
            public ulong item_id;
            /// <summary>
            /// 구속된 에이전트 아이디
            /// </summary>
            public ulong bound_to_char_id;
            /// <summary>
            /// 아이템 인덱스
            /// </summary>
            public uint item_index;
            /// <summary>
            /// 소지량
            /// </summary>
            public uint amount;
            /// <summary>
            /// 아이템 레벨
            /// </summary>
            public uint item_level;
            /// <summary>
            /// 아이템 경험치
            /// </summary>
            public uint item_exp;
            /// <summary>
            /// 아이템 기한
            /// </summary>
            public DateTime item_expire;
        }
        public class Struct_accquired_char_list {
            /// <summary>
            /// 에이전트 아이디
            /// </summary>
            public ulong char_id;
            /// <summary>
            /// 에이전트 인덱스
            /// </summary>
            public uint char_index;
            /// <summary>
            /// 장착된 아이템 아이디
	    /// 크기 제약 : 10
            /// </summary>
            public ulong[] slot_item_id = new ulong[10];
            /// <summary>
            /// 잠긴 스킬 슬롯 수
            /// </summary>
            public uint max_skill_slot;
            /// <summary>
            /// 에이전트의 멀티 목적 미션별 달성도
	    /// 설명 : 에이전트는 하나의 직업을 선택할 수 있으며, 각 직업은 다수의 멀티 목적 미션을 갖는다. 에이전트는 각 멀티 목적 미션에 대해 달성도를 유지하며, 이 배열은 해당 리스트를 표현한다. mission_progress[]
	    /// 크기 제약 : 10
            /// </summary>
            public uint[] mission_progress = new uint[10];
            /// <summary>
            /// 슬롯에 장착된 치장 아이템 인덱스
	    /// 크기 제약 : 5
            /// </summary>
            public uint[] slot_vanity_item_index = new uint[5];
        }
        public Recv_MC_BuyAProductRes() {
            return;
        }
        /// <summary>
        /// 패킷 명칭
        /// </summary>
        public static string GetPacketName() {
            return "MC_BUY_APRODUCT_RES";
        }
        /// <summary>
        /// 메시지 아이디
        /// </summary>
        public static ushort Type = 1516;
        public virtual ushort _Type {
            get {
                return Recv_MC_BuyAProductRes.Type;
            }
        }
        public virtual string _Name {
            get {
                return Recv_MC_BuyAProductRes.GetPacketName();
            }
        }
        /// <summary>
        /// Decodes the packet in two passes: fixed-size fields are read in order from the start of
        /// data, and variable parts (strings, lists) are queued as jobs that seek to an offset and
        /// read later. The size argument is never used; the stream spans the whole data array.
        /// </summary>
        public void Read(byte[] data, int size) {
            MemoryStream stream = new MemoryStream( data);
            BinaryReader reader = new BinaryReader( stream);
            List<Util.runLater> runLaterJobs = new List<Util.runLater>();
            // Offsets in the packet are relative to the end of the fixed part, not to the start of
            // data. begin_offset stays 0 until every fixed field is read, and the jobs only read
            // it when they run, so they see the final value.
            long begin_offset = 0;
            {
                this.result = reader.ReadUInt32();
            }
            {
                this.product_index = reader.ReadUInt32();
            }
            {
                this.cost_cash = reader.ReadUInt32();
            }
            {
                this.cost_gold = reader.ReadUInt32();
            }
            {
                this.cost_ruby = reader.ReadUInt32();
            }
            {
                this.cost_honor = reader.ReadUInt32();
            }
            {
                // Only the 8-byte offset is read here; the string itself is read by a job once the
                // fixed part is done. Reading it now would move the stream off the fixed layout.
                long receiver_acct_name_offset = (long)reader.ReadUInt64();
                runLaterJobs.Add(() => {
                    stream.Position = begin_offset + receiver_acct_name_offset;
                    this.receiver_acct_name = Util.ReadCString( reader);
                });
            }
            {
                this.use_ticket = reader.ReadUInt32();
            }
            {
                // A zero file time is set first so the field keeps that value if the read or the
                // conversion throws. A negative or out-of-range tick value makes FromFileTime
                // throw, and the catch swallows it.
                this.new_time_to_free_product = DateTime.FromFileTime(0);
                try {
                    this.new_time_to_free_product = DateTime.FromFileTime(reader.ReadInt64());
                }
                catch(Exception ) {
                }
            }
            {
                this.accquired_gold = reader.ReadInt32();
            }
            {
                this.accquired_ruby = reader.ReadInt32();
            }
            {
                this.accquired_honor = reader.ReadInt32();
            }
            {
                this.accquired_exp = reader.ReadInt32();
            }
            {
                this.time_to_max_ap = DateTime.FromFileTime(0);
                try {
                    this.time_to_max_ap = DateTime.FromFileTime(reader.ReadInt64());
                }
                catch(Exception ) {
                }
            }
            {
                // The count is a 2-byte unsigned value, so a list can hold at most 65535 entries
                // no matter what the size limit constant says. The array is sized now, but its
                // elements stay null until the job runs.
                int accquired_item_list__count = reader.ReadUInt16();
                long accquired_item_list_offset = (long)reader.ReadUInt64();
                this.accquired_item_list = new Struct_accquired_item_list[accquired_item_list__count];
                runLaterJobs.Add(() => {
                    stream.Position = begin_offset + accquired_item_list_offset;
                    // Items of this list hold no offsets, so this sub-job list stays empty; the
                    // loop after it keeps the same shape as lists that do hold strings.
                    List<Util.runLater> accquired_item_list_subPacketJobs = new List<Util.runLater>();
		    // Elements are read back to back from the list offset: each item is 8+8+4+4+4+4+8 = 40
		    // bytes, so two items take 80 bytes.
		    for( int i = 0; i < this.accquired_item_list.Length; ++i) {
                        this.accquired_item_list[i] = new Struct_accquired_item_list();
			int accquired_item_list_copy_i = i;
			{
		            this.accquired_item_list[accquired_item_list_copy_i].item_id = reader.ReadUInt64();
			}
			{
		            this.accquired_item_list[accquired_item_list_copy_i].bound_to_char_id = reader.ReadUInt64();
			}
			{
		            this.accquired_item_list[accquired_item_list_copy_i].item_index = reader.ReadUInt32();
			}
			{
		            this.accquired_item_list[accquired_item_list_copy_i].amount = reader.ReadUInt32();
			}
			{
		            this.accquired_item_list[accquired_item_list_copy_i].item_level = reader.ReadUInt32();
			}
			{
		            this.accquired_item_list[accquired_item_list_copy_i].item_exp = reader.ReadUInt32();
			}
			{
		            this.accquired_item_list[accquired_item_list_copy_i].item_expire = DateTime.FromFileTime(0);
			    try {
				this.accquired_item_list[accquired_item_list_copy_i].item_expire = DateTime.FromFileTime(reader.ReadInt64());
			    }
			    catch(Exception ) {
			    }
			}
		    }
		    foreach( var job in accquired_item_list_subPacketJobs) {
		        job();
		    }
		});
	    }
            {
                // Each entry is 8+4+80+4+40+20 = 156 bytes: the id, the index, 10 slot ids, the
                // slot count, 10 progress values and 5 vanity indexes.
                int accquired_char_list__count = reader.ReadUInt16();
                long accquired_char_list_offset = (long)reader.ReadUInt64();
                this.accquired_char_list = new Struct_accquired_char_list[accquired_char_list__count];
                runLaterJobs.Add(() => {
                    stream.Position = begin_offset + accquired_char_list_offset;
                    List<Util.runLater> accquired_char_list_subPacketJobs = new List<Util.runLater>();
		    for( int i = 0; i < this.accquired_char_list.Length; ++i) {
                        this.accquired_char_list[i] = new Struct_accquired_char_list();
			int accquired_char_list_copy_i = i;
			{
		            this.accquired_char_list[accquired_char_list_copy_i].char_id = reader.ReadUInt64();
			}
			{
		            this.accquired_char_list[accquired_char_list_copy_i].char_index = reader.ReadUInt32();
			}
			{
                // The fixed-length arrays are rebuilt with their lengths hard-coded, so changing
                // an array length in the field declarations alone does not change how many values
                // are read.
                this.accquired_char_list[accquired_char_list_copy_i].slot_item_id = new ulong[10];
		            for( int j = 0; j < 10; ++j) {
                            this.accquired_char_list[accquired_char_list_copy_i].slot_item_id[j] = reader.ReadUInt64();
			}
			}
			{
		            this.accquired_char_list[accquired_char_list_copy_i].max_skill_slot = reader.ReadUInt32();
			}
			{
                this.accquired_char_list[accquired_char_list_copy_i].mission_progress = new uint[10];
		            for( int j = 0; j < 10; ++j) {
                            this.accquired_char_list[accquired_char_list_copy_i].mission_progress[j] = reader.ReadUInt32();
			}
			}
			{
                this.accquired_char_list[accquired_char_list_copy_i].slot_vanity_item_index = new uint[5];
		            for( int j = 0; j < 5; ++j) {
                            this.accquired_char_list[accquired_char_list_copy_i].slot_vanity_item_index[j] = reader.ReadUInt32();
			}
			}
		    }
		    foreach( var job in accquired_char_list_subPacketJobs) {
		        job();
		    }
		});
	    }
            // This must come after the last fixed field and before any job runs, since every job
            // adds begin_offset to its offset. Jobs run in the order they were queued and each one
            // seeks first, so they do not depend on where the previous one stopped.
            begin_offset = stream.Position;
            foreach( var job in runLaterJobs) {
                job();
            }
        }
    }
}
