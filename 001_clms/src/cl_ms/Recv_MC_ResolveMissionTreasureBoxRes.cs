/*
 * Decodes a server reply to a treasure-box choice into public fields: the result code, the gold
 * and ruby paid, the chosen box, and a list of boxes, each holding currency gains and its own item
 * list. Read takes the fixed fields in order with a little-endian BinaryReader. For each variable
 * list it reads a 16-bit count and a 64-bit offset, sizes the array, and queues a closure that
 * later seeks to that offset and fills the array. Every offset, nested ones included, is measured
 * from the end of the top-level fixed fields, so the queued jobs run only after begin_offset is
 * set there.
 */
using System;
using System.Collections.Generic;
using System.IO;


namespace cl_ms {
    /// <summary>
    /// 응답 : 미션 보물상자 처리 요청에 대한 응답
    /// </summary>
    public class Recv_MC_ResolveMissionTreasureBoxRes {
        /// <summary>
        /// 요청 처리 결과
	/// 종류(eMsg_Result) : S_OK, E_LACK_OF_GOLD, E_LACK_OF_RUBY
        /// </summary>
        public uint result;
        /// <summary>
        /// 지불한 골드
        /// </summary>
        public uint cost_gold;
        /// <summary>
        /// 지불한 루비
        /// </summary>
        public uint cost_ruby;
        /// <summary>
        /// 선택한 보물상자 인덱스
        /// </summary>
        public uint select_treasure_box;
        /// <summary>
        /// 미션으로 획득한 보물상자 목록
        /// 크기 제약 : 3
        /// </summary>
        public const uint treasure_box_list__constrain_max_size = 3;
        /// <summary>
        /// 미션으로 획득한 보물상자 목록
        /// 크기 제약 : 3
        /// </summary>
        public Struct_treasure_box_list[] treasure_box_list;
		
        /// <summary>
        /// One box record as laid out in the list block: four 32-bit ints (16 bytes), then a 16-bit
        /// item count and a 64-bit item offset, 26 bytes in all, so box i starts 26 * i bytes after
        /// the list's start.
        /// </summary>
        public class Struct_treasure_box_list {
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
            /// 추가로 획득한 아이템 목록
            /// 크기 제약 : 1
            /// </summary>
            public const uint accquired_item_list__constrain_max_size = 1;
            /// <summary>
            /// 추가로 획득한 아이템 목록
            /// 크기 제약 : 1
            /// </summary>
            public Struct_accquired_item_list[] accquired_item_list;
            
            /// <summary>
            /// One item entry, 32 bytes on the wire: two 64-bit ids, then four 32-bit values, read
            /// back to back with no offset of its own.
            /// </summary>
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
            }
        }
        public Recv_MC_ResolveMissionTreasureBoxRes() {
            return;
        }
        /// <summary>
        /// 패킷 명칭
        /// </summary>
        public static string GetPacketName() {
            return "MC_RESOLVE_MISSION_TREASURE_BOX_RES";
        }
        /// <summary>
        /// 메시지 아이디
        /// </summary>
        public static ushort Type = 1521;
        /// <summary>
        /// Instance access to the static message id 1521; both read the same static field, so
        /// assigning Type changes what this returns.
        /// </summary>
        public virtual ushort _Type {
            get {
                return Recv_MC_ResolveMissionTreasureBoxRes.Type;
            }
        }
        public virtual string _Name {
            get {
                return Recv_MC_ResolveMissionTreasureBoxRes.GetPacketName();
            }
        }
        /// <summary>
        /// Reads start at position 0 of data, and a buffer shorter than the layout needs makes
        /// BinaryReader throw EndOfStreamException, leaving the fields read so far filled.
        /// </summary>
        public void Read(byte[] data, int size) {
            MemoryStream stream = new MemoryStream( data);
            BinaryReader reader = new BinaryReader( stream);
            List<Util.runLater> runLaterJobs = new List<Util.runLater>();
            // Starts at 0 but is reassigned at the end of the fixed fields before any job runs;
            // the closures capture the variable, not its value, so they see the later position.
            long begin_offset = 0;
            {
                this.result = reader.ReadUInt32();
            }
            {
                this.cost_gold = reader.ReadUInt32();
            }
            {
                this.cost_ruby = reader.ReadUInt32();
            }
            {
                this.select_treasure_box = reader.ReadUInt32();
            }
            {
                // The count is an unsigned 16-bit value, so the array holds 0 to 65535 boxes; a
                // count of 0 gives an empty array, and the queued job seeks but reads nothing.
                int treasure_box_list__count = reader.ReadUInt16();
                long treasure_box_list_offset = (long)reader.ReadUInt64();
                this.treasure_box_list = new Struct_treasure_box_list[treasure_box_list__count];
                // Deferred because the job moves the stream, and begin_offset is not yet known
                // while the fixed part is still being read.
                runLaterJobs.Add(() => {
                    stream.Position = begin_offset + treasure_box_list_offset;
                    List<Util.runLater> treasure_box_list_subPacketJobs = new List<Util.runLater>();
		    for( int i = 0; i < this.treasure_box_list.Length; ++i) {
                        this.treasure_box_list[i] = new Struct_treasure_box_list();
			// A per-iteration copy, so each nested closure indexes its own box rather than the
			// loop variable, which would equal the array length by the time the job runs.
			int treasure_box_list_copy_i = i;
			{
		            this.treasure_box_list[treasure_box_list_copy_i].accquired_gold = reader.ReadInt32();
			}
			{
		            this.treasure_box_list[treasure_box_list_copy_i].accquired_ruby = reader.ReadInt32();
			}
			{
		            this.treasure_box_list[treasure_box_list_copy_i].accquired_honor = reader.ReadInt32();
			}
			{
		            this.treasure_box_list[treasure_box_list_copy_i].accquired_exp = reader.ReadInt32();
			}
			{
		            // This offset is added to the same top-level begin_offset, not to the box's
		            // own position; with begin_offset 26 and offset 78, the items start at byte
		            // 104.
		            int treasure_box_list_accquired_item_list__count = reader.ReadUInt16();
		            long treasure_box_list_accquired_item_list_offset = (long)reader.ReadUInt64();
		            this.treasure_box_list[treasure_box_list_copy_i].accquired_item_list = new Struct_treasure_box_list.Struct_accquired_item_list[treasure_box_list_accquired_item_list__count];
		            // Queued so that the reader stays on the box records; each item list is filled
		            // only after the fixed fields of every box have been read.
		            treasure_box_list_subPacketJobs.Add(() => {
		                stream.Position = begin_offset + treasure_box_list_accquired_item_list_offset;
		                List<Util.runLater> treasure_box_list_accquired_item_list_subPacketJobs = new List<Util.runLater>();
					for( int j = 0; j < this.treasure_box_list[treasure_box_list_copy_i].accquired_item_list.Length; ++j) {
		                    this.treasure_box_list[treasure_box_list_copy_i].accquired_item_list[j] = new Struct_treasure_box_list.Struct_accquired_item_list();
					int treasure_box_list_accquired_item_list_copy_i = j;
					{
					    this.treasure_box_list[treasure_box_list_copy_i].accquired_item_list[treasure_box_list_accquired_item_list_copy_i].item_id = reader.ReadUInt64();
					}
					{
					    this.treasure_box_list[treasure_box_list_copy_i].accquired_item_list[treasure_box_list_accquired_item_list_copy_i].bound_to_char_id = reader.ReadUInt64();
					}
					{
					    this.treasure_box_list[treasure_box_list_copy_i].accquired_item_list[treasure_box_list_accquired_item_list_copy_i].item_index = reader.ReadUInt32();
					}
					{
					    this.treasure_box_list[treasure_box_list_copy_i].accquired_item_list[treasure_box_list_accquired_item_list_copy_i].amount = reader.ReadUInt32();
					}
					{
					    this.treasure_box_list[treasure_box_list_copy_i].accquired_item_list[treasure_box_list_accquired_item_list_copy_i].item_level = reader.ReadUInt32();
					}
					{
					    this.treasure_box_list[treasure_box_list_copy_i].accquired_item_list[treasure_box_list_accquired_item_list_copy_i].item_exp = reader.ReadUInt32();
					}
		    }
				// Item entries hold no offsets, so nothing is added to this list and the loop runs
				// no jobs.
				foreach( var job in treasure_box_list_accquired_item_list_subPacketJobs) {
		                    job();
		                }
		            });
			}
		    }
		    foreach( var job in treasure_box_list_subPacketJobs) {
		        job();
		    }
		});
	    }
            // The fixed part is 4+4+4+4+2+8 = 26 bytes, so begin_offset becomes 26, and a list
            // offset of 0 means the boxes start right after it.
            begin_offset = stream.Position;
            // Jobs run in queue order, and each one seeks explicitly, so none depends on where the
            // previous job left the stream.
            foreach( var job in runLaterJobs) {
                job();
            }
        }
    }
}
