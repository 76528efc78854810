using System;
using System.Collections.Generic;
using System.IO;


namespace cl_ms {
    /// <summary>
    /// 응답 : 인벤토리 확장 요청에 대한 응답
    /// </summary>
    public class Recv_MC_ExtendInventoryRes {
        /// <summary>
        /// 요청 처리 결과
	/// 종류(eMsg_Result) : S_OK, E_MAX_INVENTORY_CAPACITY, E_LACK_OF_RUBY
        /// </summary>
        public uint result;
        /// <summary>
        /// 지불한 루비
        /// </summary>
        public uint cost_ruby;
        /// <summary>
        /// 갱신된 최대 인벤토리 수량
        /// </summary>
        public uint new_max_inventory_count;
		
        public Recv_MC_ExtendInventoryRes() {
            return;
        }
        /// <summary>
        /// 패킷 명칭
        /// </summary>
        public static string GetPacketName() {
            return "MC_EXTEND_INVENTORY_RES";
        }
        /// <summary>
        /// 메시지 아이디
        /// </summary>
        public static ushort Type = 1517;
        public virtual ushort _Type {
            get {
                return Recv_MC_ExtendInventoryRes.Type;
            }
        }
        public virtual string _Name {
            get {
                return Recv_MC_ExtendInventoryRes.GetPacketName();
            }
        }
        /// <summary>
        /// There are no strings or lists, so no jobs are queued and the loop below does nothing;
        /// the reply is just three 4-byte values, 12 bytes in all.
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
                this.cost_ruby = reader.ReadUInt32();
            }
            {
                this.new_max_inventory_count = reader.ReadUInt32();
            }
            // Kept so the decoding steps match the other replies; with an empty job list, the
            // value is never read.
            begin_offset = stream.Position;
            foreach( var job in runLaterJobs) {
                job();
            }
        }
    }
}
