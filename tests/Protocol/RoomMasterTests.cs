/*
 * Checks the room-master protocol. A registration request is encoded and its first bytes are read
 * back. Hand-written reply bodies for the four reply kinds go through ARMToCLHandler.Dispatch into
 * RmHandler, which keeps whichever packet arrived last. The Dispatch helper asserts that the call
 * succeeded and casts that packet to the type the test expects, so a short body can be shown to
 * reach the handler with its result marked.
 */
using System;
using System.IO;
using velrilia;
using Xunit;

namespace Tests.Protocol
{
    public class RoomMasterTests
    {
        class RmHandler : ARMToCLHandler
        {
            /// <summary>
            /// Every override stores its packet here, so Dispatch&lt;T&gt; can read back whichever
            /// kind the type code selected.
            /// </summary>
            public object Last;
            public override Result On_RMC_KeepAliveRes(Recv_RMC_KeepAliveRes p) { Last = p; return Result.RESULT_TRUE; }
            public override Result On_RMC_RegisterRoomRes(Recv_RMC_RegisterRoomRes p) { Last = p; return Result.RESULT_TRUE; }
            public override Result On_RMC_UnregisterRoomRes(Recv_RMC_UnregisterRoomRes p) { Last = p; return Result.RESULT_TRUE; }
            public override Result On_RMC_NotifyRoomResultRes(Recv_RMC_NotifyRoomResultRes p) { Last = p; return Result.RESULT_TRUE; }
        }

        static T Dispatch<T>(ushort type, Action<BinaryWriter> write)
        {
            var ms = new MemoryStream();
            write(new BinaryWriter(ms));
            var h = new RmHandler();
            byte[] body = ms.ToArray();
            // Asserted for every body, short ones included, so a truncated reply must still return
            // RESULT_TRUE.
            Assert.Equal(Result.RESULT_TRUE, ARMToCLHandler.Dispatch(h, type, body, body.Length));
            // Throws InvalidCastException if the code led to a different kind of reply than T.
            return (T)h.Last;
        }

        [Fact]
        public void Register_room_request_encodes_and_the_replies_decode()
        {
            var req = new Send_CRM_RegisterRoomReq
            {
                protocol_version = velrilia.Util.VERSION,
                room_list = new[] { new Send_CRM_RegisterRoomReq.Struct_room_list { room_type = 2, room_id = 9, ip = "127.0.0.1", port = 7000, local_room_id = 1 } }
            };
            byte[] reqBytes = req.GetBytes();
            // The request body starts with the protocol version as a ulong.
            Assert.Equal(velrilia.Util.VERSION, BitConverter.ToUInt64(reqBytes, 0));
            Assert.Equal((ushort)Send.CRM_REGISTER_ROOM_REQ, req.GetPacketId());

            var reg = Dispatch<Recv_RMC_RegisterRoomRes>(4501, w =>
            {
                // Writes the result, conn_id 55, a list count of 1 and the list's offset 0 in the
                // variable area.
                w.Write(0u); w.Write(55UL); w.Write((ushort)1); w.Write(0UL);
                // One room entry of 4+4+8+4+4 = 24 bytes. Its ip offset of 24 points just past the
                // entry, where the text follows with its zero byte.
                w.Write(2u); w.Write(9u); w.Write(24UL); w.Write(7000u); w.Write(1u);
                w.Write(System.Text.Encoding.ASCII.GetBytes("127.0.0.1")); w.Write((byte)0);
            });
            Assert.Equal(0u, reg.result);
            Assert.Equal(55UL, reg.conn_id);
            Assert.Equal("127.0.0.1", reg.registered_room_list[0].ip);
            Assert.Equal(7000u, reg.registered_room_list[0].port);

            DateTime t = new DateTime(2026, 12, 13, 9, 0, 0);
            // The keep-alive reply carries two file times after the result, and both are t here.
            var keep = Dispatch<Recv_RMC_KeepAliveRes>(4500, w => { w.Write(0u); w.Write(t.ToFileTime()); w.Write(t.ToFileTime()); });
            Assert.Equal(t, keep.client_time);

            var unreg = Dispatch<Recv_RMC_UnregisterRoomRes>(4502, w => { w.Write(0u); w.Write(55UL); });
            Assert.Equal(0u, unreg.result);
            Assert.Equal(55UL, unreg.conn_id);

            var notify = Dispatch<Recv_RMC_NotifyRoomResultRes>(4503, w => { w.Write(0u); w.Write(55UL); w.Write(9u); w.Write(1u); w.Write(1u); });
            Assert.Equal(0u, notify.result);
            Assert.Equal(1u, notify.win_team);
        }

        [Fact]
        public void A_short_room_reply_is_marked_as_a_parsing_error()
        {
            // Writes only result, conn_id and one uint, 16 bytes in all, before the body ends. The
            // reader then sets result to 99.
            var notify = Dispatch<Recv_RMC_NotifyRoomResultRes>(4503, w => { w.Write(0u); w.Write(55UL); w.Write(9u); });
            Assert.Equal(99u, notify.result);
        }
    }
}
