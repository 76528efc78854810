using System;
using System.Collections.Generic;
using System.IO;


namespace cl_ms {
    /// <summary>
    /// 응답 : 미션 처리 요청에 대한 응답
    /// </summary>
    public class Recv_MC_ResolveAMissionRes {
        /// <summary>
        /// 요청 처리 결과
	/// 종류(eMsg_Result) : S_OK
        /// </summary>
        public uint result;
        /// <summary>
        /// 해결한 미션 인덱스
        /// </summary>
        public uint mission_index;
        /// <summary>
        /// 미션 종료 결과
	/// 좋료(eConst.BATTLE_RESOLVED_) : BATTLE_RESOLVED_WON, BATTLE_RESOLVED_ESCAPED, BATTLE_RESOLVED_LOST
        /// </summary>
        public uint mission_result;
        /// <summary>
        /// 미션 플레이 이후의 파티 몬스터 생명력
	/// 크기 제약 : 10
        /// </summary>
        public uint[] monster_life_at_mission_end = new uint[10];
        /// <summary>
        /// 변화된 몬스터 토벌 미션 달성도
	/// 설명 : 에이전트는 각 캐릭터별 몬스터 토벌 미션에 대해 달성도를 유지하며, 이 인덱스는 리스트의 변화된 요소를 가리킴. 없는 경우 -1
        /// </summary>
        public uint new_mission_condition;
        /// <summary>
        /// 변화된 에이전트의 멀티 목적 미션 달성도
	/// 설명 : 에이전트는 하나의 직업을 선택할 수 있으며, 각 직업은 다수의 멀티 목적 미션을 갖는다. 에이전트는 각 멀티 목적 미션에 대해 달성도를 유지하며, 이 인덱스는 리스트의 변화된 요소를 가리킴. 없는 경우 -1
        /// </summary>
        public uint new_char_condition;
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
        /// 크기 제약 : 20
        /// </summary>
        public const uint accquired_item_list__constrain_max_size = 20;
        /// <summary>
        /// 추가로 획득한 아이템 목록
        /// 크기 제약 : 20
        /// </summary>
        public Struct_accquired_item_list[] accquired_item_list;
        /// <summary>
        /// 추가로 획득한 보물상자 목록
        /// 크기 제약 : 3
        /// </summary>
        public const uint treasure_box_list__constrain_max_size = 3;
        /// <summary>
        /// 추가로 획득한 보물상자 목록
        /// 크기 제약 : 3
        /// </summary>
        public Struct_treasure_box_list[] treasure_box_list;
		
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
        public Recv_MC_ResolveAMissionRes() {
            return;
        }
        /// <summary>
        /// 패킷 명칭
        /// </summary>
        public static string GetPacketName() {
            return "MC_RESOLVE_AMISSION_RES";
        }
        /// <summary>
        /// 메시지 아이디
        /// </summary>
        public static ushort Type = 1520;
        public virtual ushort _Type {
            get {
                return Recv_MC_ResolveAMissionRes.Type;
            }
        }
        public virtual string _Name {
            get {
                return Recv_MC_ResolveAMissionRes.GetPacketName();
            }
        }
        /// <summary>
        /// Decodes two offset lists; the treasure box list nests a third list per box, read by jobs
        /// within jobs, three levels deep.
        /// </summary>
        public void Read(byte[] data, int size) {
            MemoryStream stream = new MemoryStream( data);
            BinaryReader reader = new BinaryReader( stream);
            List<Util.runLater> runLaterJobs = new List<Util.runLater>();
            long begin_offset = 0;
            {
                this.result = reader.ReadUInt32();
            }
            {
                this.mission_index = reader.ReadUInt32();
            }
            {
                this.mission_result = reader.ReadUInt32();
            }
            {
                this.monster_life_at_mission_end = new uint[10];
	    for( int i = 0; i < 10; ++i) {
                this.monster_life_at_mission_end[i] = reader.ReadUInt32();
		}
            }
            {
                // These two fields are read as unsigned, so a "none" value of -1 arrives here as
                // 4294967295 (0xFFFFFFFF).
                this.new_mission_condition = reader.ReadUInt32();
            }
            {
                this.new_char_condition = reader.ReadUInt32();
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
                // Items here are 8+8+4+4+4+4 = 32 bytes with no expiry field, unlike the 40-byte
                // items in the product reply, so the two item types are not interchangeable.
                int accquired_item_list__count = reader.ReadUInt16();
                long accquired_item_list_offset = (long)reader.ReadUInt64();
                this.accquired_item_list = new Struct_accquired_item_list[accquired_item_list__count];
                runLaterJobs.Add(() => {
                    stream.Position = begin_offset + accquired_item_list_offset;
                    List<Util.runLater> accquired_item_list_subPacketJobs = new List<Util.runLater>();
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
		    }
		    foreach( var job in accquired_item_list_subPacketJobs) {
		        job();
		    }
		});
	    }
            {
                // Each box holds 16 bytes of amounts, then its own item count (2) and offset (8):
                // 26 bytes per box, read back to back.
                int treasure_box_list__count = reader.ReadUInt16();
                long treasure_box_list_offset = (long)reader.ReadUInt64();
                this.treasure_box_list = new Struct_treasure_box_list[treasure_box_list__count];
                runLaterJobs.Add(() => {
                    stream.Position = begin_offset + treasure_box_list_offset;
                    List<Util.runLater> treasure_box_list_subPacketJobs = new List<Util.runLater>();
		    for( int i = 0; i < this.treasure_box_list.Length; ++i) {
                        this.treasure_box_list[i] = new Struct_treasure_box_list();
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
		            // Only the box's item count and offset are read inline. The items are queued,
		            // since seeking now would break the back-to-back reading of the next box.
		            int treasure_box_list_accquired_item_list__count = reader.ReadUInt16();
		            long treasure_box_list_accquired_item_list_offset = (long)reader.ReadUInt64();
		            this.treasure_box_list[treasure_box_list_copy_i].accquired_item_list = new Struct_treasure_box_list.Struct_accquired_item_list[treasure_box_list_accquired_item_list__count];
		            // This job is run by the box loop's outer job once all boxes are read. The
		            // offset is relative to the same begin_offset as the top-level lists, not to
		            // the box.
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
				foreach( var job in treasure_box_list_accquired_item_list_subPacketJobs) {
		                    job();
		                }
		            });
			}
		    }
		    // Runs each box's item job in box order; each seeks itself, so the order changes
		    // nothing but where the stream ends.
		    foreach( var job in treasure_box_list_subPacketJobs) {
		        job();
		    }
		});
	    }
            // Fixed part: 12 + 40 + 8 + 16 + two list headers of 10 bytes each = 96 bytes, so
            // offsets count from byte 96.
            begin_offset = stream.Position;
            foreach( var job in runLaterJobs) {
                job();
            }
        }
    }
}
