using System;
using System.Collections.Generic;
using System.IO;


namespace cl_ms {
    /// <summary>
    /// 응답 : 미션 시작 요청에 대한 응답
    /// </summary>
    public class Recv_MC_StartAMissionRes {
        /// <summary>
        /// 요청 처리 결과
	/// 종류(eMsg_Result) : S_OK, E_LACK_OF_AP
        /// </summary>
        public uint result;
        /// <summary>
        /// 시작하게 된 미션 인덱스
        /// </summary>
        public uint mission_index;
        /// <summary>
        /// 갱신되는 다음 행동력 계약 완료 시각
        /// </summary>
        public DateTime time_to_max_ap;
        /// <summary>
        /// 갱신되는 미션 만료 타임 스탬프 값
        /// </summary>
        public ulong mission_expiration;
        /// <summary>
        /// 유효한 몬스터 갯수
	/// 종류(eConst.MONSTERS_IN_A_PARTY) : MONSTERS_IN_A_PARTY
        /// </summary>
        public uint monster_count;
        /// <summary>
        /// 파티 상의 몬스터 코드
	/// 크기 제약 : 50, 10
	/// 종류(eConst.MONSTERS_IN_A_PARTY) : MONSTERS_IN_A_PARTY
        /// </summary>
        public const uint monster_code__constrain_max_size = 50;
        /// <summary>
        /// 파티 상의 몬스터 코드
	/// 크기 제약 : 50, 10
	/// 종류(eConst.MONSTERS_IN_A_PARTY) : MONSTERS_IN_A_PARTY
        /// </summary>
        public string[] monster_code = new string[10];
        /// <summary>
        /// 파티 상의 몬스터 생명력
	/// 크기 제약 : 10
	/// 종류(eConst.MONSTERS_IN_A_PARTY) : MONSTERS_IN_A_PARTY
        /// </summary>
        public uint[] monster_life = new uint[10];
		
        public Recv_MC_StartAMissionRes() {
            return;
        }
        /// <summary>
        /// 패킷 명칭
        /// </summary>
        public static string GetPacketName() {
            return "MC_START_AMISSION_RES";
        }
        /// <summary>
        /// 메시지 아이디
        /// </summary>
        public static ushort Type = 1519;
        public virtual ushort _Type {
            get {
                return Recv_MC_StartAMissionRes.Type;
            }
        }
        public virtual string _Name {
            get {
                return Recv_MC_StartAMissionRes.GetPacketName();
            }
        }
        /// <summary>
        /// All ten monster code offsets are always read and queued, whatever monster_count says, so
        /// unused slots still point at something the reply must hold.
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
                this.time_to_max_ap = DateTime.FromFileTime(0);
                try {
                    this.time_to_max_ap = DateTime.FromFileTime(reader.ReadInt64());
                }
                catch(Exception ) {
                }
            }
            {
                this.mission_expiration = reader.ReadUInt64();
            }
            {
                this.monster_count = reader.ReadUInt32();
            }
	    // No inner job list is used here; each code's job goes straight on the top-level list and
	    // runs after begin_offset is set.
	    for( int i = 0; i < 10; ++i) {
                long monster_code_offset = (long)reader.ReadUInt64();
		int copy_i = i;
		runLaterJobs.Add(() => {
		    stream.Position = begin_offset + monster_code_offset;
		    this.monster_code[copy_i] = Util.ReadCString( reader);
		});
	    }
            {
                this.monster_life = new uint[10];
	    for( int i = 0; i < 10; ++i) {
                this.monster_life[i] = reader.ReadUInt32();
		}
            }
            // Fixed part: 4+4+8+8+4 + 80 offsets + 40 life values = 152 bytes, so string offsets
            // count from byte 152.
            begin_offset = stream.Position;
            foreach( var job in runLaterJobs) {
                job();
            }
        }
    }
}
