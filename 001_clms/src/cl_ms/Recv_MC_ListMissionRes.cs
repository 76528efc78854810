using System;
using System.Collections.Generic;
using System.IO;


namespace cl_ms {
    /// <summary>
    /// 응답 : 미션 목록 요청에 대한 응답
    /// </summary>
    public class Recv_MC_ListMissionRes {
        /// <summary>
        /// 요청 처리 결과
	/// 종류(eMsg_Result) : S_OK
        /// </summary>
        public uint result;
        /// <summary>
        /// 목록을 요청한 에이전트 아이디
        /// </summary>
        public ulong char_id;
        /// <summary>
        /// 에이전트의 멀티 목적 미션별 달성도
	/// 설명 : 에이전트는 하나의 직업을 선택할 수 있으며, 각 직업은 다수의 멀티 목적 미션을 갖는다. 에이전트는 각 멀티 목적 미션에 대해 달성도를 유지하며, 이 배열은 해당 리스트를 표현한다. mission_progress[]
	/// 크기 제약 : 10
        /// </summary>
        public uint[] mission_progress = new uint[10];
        /// <summary>
        /// 게임 목록
        /// 크기 제약 : 16
        /// </summary>
        public const uint list__constrain_max_size = 16;
        /// <summary>
        /// 게임 목록
        /// 크기 제약 : 16
        /// </summary>
        public Struct_list[] list;
        
        public class Struct_list {
            /// <summary>
            /// 게임 인덱스
            /// </summary>
            public uint mission_index;
            /// <summary>
            /// 게임 코드
	    /// 크기 제약 : 50
            /// </summary>
            public const uint mission_code__constrain_max_size = 50;
            /// <summary>
            /// 게임 코드
	    /// 크기 제약 : 50
            /// </summary>
            public string mission_code;
            /// <summary>
            /// 게임명
	    /// 크기 제약 : 50
            /// </summary>
            public const uint mission_name__constrain_max_size = 50;
            /// <summary>
            /// 게임명
	    /// 크기 제약 : 50
            /// </summary>
            public string mission_name;
            /// <summary>
            /// 요구 행동력
            /// </summary>
            public uint ap_cost;
            /// <summary>
            /// 미션 그룹
            /// </summary>
            public uint mission_group;
            /// <summary>
            /// 보스 몬스터 코드
	    /// 크기 제약 : 50
            /// </summary>
            public const uint boss_monster_code__constrain_max_size = 50;
            /// <summary>
            /// 보스 몬스터 코드
	    /// 크기 제약 : 50
            /// </summary>
            public string boss_monster_code;
            /// <summary>
            /// 미션의 최대 전투 갯수
	    /// 설명 : 리스트 형태로 구성되는 전투는, 최대 10번의 전투를 유발할 수 있다. 다만 실제 레벨 디자인에서는 최대 갯수보다 적은 갯수의 전투가 유발되며, 미션 내에서 이 실제 갯수를 표현하기 위한 변수.
            /// </summary>
            public uint opt_monster_count;
            /// <summary>
            /// 미션 전투 목록의 몬스터 코드
	    /// 크기 제약 : 50, 10
            /// </summary>
            public const uint opt_monster_code__constrain_max_size = 50;
            /// <summary>
            /// 미션의 달성 조건
	    /// 설명 : 에이전트의 각 미션별 달성도를 평가하는 기준의 인덱스
            /// </summary>
            public uint mission_condition;
            /// <summary>
            /// 미션 전투 목록의 몬스터 코드
	    /// 크기 제약 : 50, 10
            /// </summary>
            public string[] opt_monster_code = new string[10];
            /// <summary>
            /// 미션의 승리 보상 아이템 인덱스
	    /// 크기 제약 : 5
            /// </summary>
            public uint[] drop_item_index = new uint[5];
        }
        public Recv_MC_ListMissionRes() {
            return;
        }
        /// <summary>
        /// 패킷 명칭
        /// </summary>
        public static string GetPacketName() {
            return "MC_LIST_MISSION_RES";
        }
        /// <summary>
        /// 메시지 아이디
        /// </summary>
        public static ushort Type = 1518;
        public virtual ushort _Type {
            get {
                return Recv_MC_ListMissionRes.Type;
            }
        }
        public virtual string _Name {
            get {
                return Recv_MC_ListMissionRes.GetPacketName();
            }
        }
        /// <summary>
        /// The fixed part is result (4), char_id (8), 10 progress values (40), then the list count
        /// (2) and the list offset (8). That is 62 bytes, so begin_offset becomes 62 and the list
        /// is read at 62 plus its offset.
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
                this.char_id = reader.ReadUInt64();
            }
            {
                this.mission_progress = new uint[10];
	    for( int i = 0; i < 10; ++i) {
                this.mission_progress[i] = reader.ReadUInt32();
		}
            }
            {
                int list__count = reader.ReadUInt16();
                long list_offset = (long)reader.ReadUInt64();
                this.list = new Struct_list[list__count];
                runLaterJobs.Add(() => {
                    stream.Position = begin_offset + list_offset;
                    // Strings in each list entry are queued on this inner list rather than read
                    // inline. Every entry must be read first, because the loop depends on the
                    // stream moving straight from one fixed-size entry to the next.
                    List<Util.runLater> list_subPacketJobs = new List<Util.runLater>();
		    // Each entry takes 4+8+8+4+4+8+4+80+4+20 = 144 bytes in the list area: three string
		    // offsets, then 10 more offsets for the monster codes.
		    for( int i = 0; i < this.list.Length; ++i) {
                        this.list[i] = new Struct_list();
			int list_copy_i = i;
			{
		            this.list[list_copy_i].mission_index = reader.ReadUInt32();
			}
			{
		            long list_mission_code_offset = (long)reader.ReadUInt64();
			    list_subPacketJobs.Add(() => {
				stream.Position = begin_offset + list_mission_code_offset;
				this.list[list_copy_i].mission_code = Util.ReadCString( reader);
			    });
			}
			{
		            long list_mission_name_offset = (long)reader.ReadUInt64();
			    list_subPacketJobs.Add(() => {
				stream.Position = begin_offset + list_mission_name_offset;
				this.list[list_copy_i].mission_name = Util.ReadCString( reader);
			    });
			}
			{
		            this.list[list_copy_i].ap_cost = reader.ReadUInt32();
			}
			{
		            this.list[list_copy_i].mission_group = reader.ReadUInt32();
			}
			{
		            long list_boss_monster_code_offset = (long)reader.ReadUInt64();
			    list_subPacketJobs.Add(() => {
				stream.Position = begin_offset + list_boss_monster_code_offset;
				this.list[list_copy_i].boss_monster_code = Util.ReadCString( reader);
			    });
			}
			{
		            this.list[list_copy_i].opt_monster_count = reader.ReadUInt32();
			}
			{
                this.list[list_copy_i].opt_monster_code = new string[10];
		            for( int j = 0; j < 10; ++j) {
                            long list_opt_monster_code_offset = (long)reader.ReadUInt64();
			    // A copy of j is captured; the closure would otherwise see the loop variable
			    // after the loop ends, at 10, and index past the array.
			    int copy_i = j;
			    list_subPacketJobs.Add(() => {
				stream.Position = begin_offset + list_opt_monster_code_offset;
				this.list[list_copy_i].opt_monster_code[copy_i] = Util.ReadCString( reader);
			    });
			}
			}
			{
		            this.list[list_copy_i].mission_condition = reader.ReadUInt32();
			}
			{
                this.list[list_copy_i].drop_item_index = new uint[5];
		            for( int j = 0; j < 5; ++j) {
                            this.list[list_copy_i].drop_item_index[j] = reader.ReadUInt32();
			}
			}
		    }
		    // These string jobs change stream.Position. They run only after every entry in this
		    // list has been read, and before the next top-level job, which then seeks again.
		    foreach( var job in list_subPacketJobs) {
		        job();
		    }
		});
	    }
            begin_offset = stream.Position;
            foreach( var job in runLaterJobs) {
                job();
            }
        }
    }
}
