/*
 * Tests the client's wire protocol with hand-built bytes. A real loopback connection checks the
 * socket's framing and its receive and close callbacks. The other tests feed bodies straight to
 * the generated Dispatch methods, or read encoded requests back field by field. LoginBody builds a
 * login reply in the layout the readers expect, MsHandler records what Dispatch hands it, and
 * Bytes.Skip cuts slices out of encoded requests for comparison. Helpers for account codes, action
 * points and C string reading are checked against worked values.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using cl_ms;
using Xunit;

namespace Tests.Protocol
{
    public class ProtocolTests
    {
        /// <summary>
        /// The names in these bodies are written in EUC-KR, the encoding the request test expects
        /// from the encoder.
        /// </summary>
        static readonly Encoding EucKr = Encoding.GetEncoding("euc-kr");

        class MsHandler : AMSToCLHandler
        {
            /// <summary>
            /// Keeps the last login reply and counts how many times Dispatch reached the handler.
            /// Together these let a test tell a refused code from a broken body.
            /// </summary>
            public Recv_MC_LoginRes Login;
            public int Calls;
            public override Result On_MC_LoginRes(Recv_MC_LoginRes packet) { Calls++; Login = packet; return Result.RESULT_TRUE; }
        }

        // A login reply body laid out as the generated readers expect: fixed part, then the
        // variable area that the offsets (counted from the end of the fixed part) point into.
        static byte[] LoginBody(string nickname, params long[] freeTimes)
        {
            var fixedMs = new MemoryStream(); var w = new BinaryWriter(fixedMs);
            byte[] nick = EucKr.GetBytes(nickname);
            w.Write(0u); w.Write(77UL); w.Write(0UL);
            // The reading test gets 3000 back as gold and -5 as tier_point from this run of
            // fields.
            w.Write(1u); w.Write(5u); w.Write(120u); w.Write(3000u); w.Write(40u); w.Write(0u); w.Write(4u); w.Write(0u); w.Write(-5);
            // These come back as char_count 2 and max_inventory_count 64.
            w.Write(2u); w.Write(64u);
            // The free-time list has a ushort count and an offset past the nickname and its zero
            // byte. "abc" takes 3 bytes, so its list starts at offset 4.
            w.Write((ushort)freeTimes.Length); w.Write((ulong)(nick.Length + 1));
            w.Write(nick); w.Write((byte)0);
            // Each time is a long that the reader turns back into a DateTime, as the file-time
            // round trip in the reading test shows.
            foreach (long t in freeTimes) w.Write(t);
            return fixedMs.ToArray();
        }

        [Fact]
        public void Socket_connects_sends_a_frame_receives_and_sees_the_peer_close()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            bool connected = false, disconnected = false;
            var received = new MemoryStream();
            var socket = new ElsaTec.Socket("127.0.0.1", port);
            socket.CallbackConnected = () => connected = true;
            socket.CallbackDisconnected = () => disconnected = true;
            socket.CallbackReceive = (data, size) => received.Write(data, 0, size);

            // Start returns with the connection made and CallbackConnected already run, as the
            // next assert shows.
            Assert.True(socket.Start());
            Assert.True(connected);
            using (TcpClient peer = listener.AcceptTcpClient())
            {
                var req = new Send_CM_LoginReq { acct_name = "tester" };
                socket.Send(Header.GetBytes(req.GetPacketId(), req.GetBytes()));
                var stream = peer.GetStream();
                // The frame is 4 header bytes, the 36-byte fixed part of a login request and 8
                // variable bytes. "tester" with its zero byte takes 7 of those, and the unset
                // password takes the last one.
                var frame = new byte[4 + 36 + 8];
                int got = 0;
                while (got < frame.Length) got += stream.Read(frame, got, frame.Length - got);
                var header = new Header();
                Assert.True(header.Read(frame, frame.Length));
                Assert.Equal(frame.Length, header.sizeWhole);
                Assert.Equal(Send_CM_LoginReq.Type, header.typeBody);

                // Three raw bytes with no header, which the receive callback must pass on
                // unchanged.
                stream.Write(new byte[] { 1, 2, 3 }, 0, 3);
                // Polls Update up to 200 times, ten milliseconds apart, about two seconds in all.
                for (int i = 0; i < 200 && received.Length < 3; i++) { socket.Update(); Thread.Sleep(10); }
                Assert.Equal(new byte[] { 1, 2, 3 }, received.ToArray());
            }
            // Leaving the using block closed the peer, and the Updates here must report that
            // through CallbackDisconnected.
            for (int i = 0; i < 200 && !disconnected; i++) { socket.Update(); Thread.Sleep(10); }
            Assert.True(disconnected);
            Assert.False(socket.Connected);
            // Further Updates after the disconnect must not throw.
            for (int i = 0; i < 5; i++) { socket.Update(); Thread.Sleep(10); }

            // The listener is still running but never accepts this client, so a successful Start
            // shows the connect completes on the listen backlog alone.
            var quiet = new ElsaTec.Socket("127.0.0.1", port);
            Assert.True(quiet.Start());
            Assert.True(quiet.Connected);
            listener.Stop();
        }

        [Fact]
        public void Header_read_refuses_a_partial_frame()
        {
            // A frame around a 10-byte body. Reading it with 3 bytes, or with all but its last
            // byte, must fail both times.
            byte[] frame = Header.GetBytes(1505, new byte[10]);
            Assert.False(new Header().Read(frame, 3));
            Assert.False(new Header().Read(frame, frame.Length - 1));
        }

        [Fact]
        public void Dispatch_reads_a_reply_with_a_string_and_a_list_into_its_handler()
        {
            var handler = new MsHandler();
            DateTime full = new DateTime(2026, 12, 1, 10, 0, 0);
            // Three free times with only the first one set. It must come back equal to the same
            // DateTime.
            byte[] body = LoginBody("용사", full.ToFileTime(), 0, 0);

            Assert.Equal(Result.RESULT_TRUE, AMSToCLHandler.Dispatch(handler, (ushort)Recv.MC_LOGIN_RES, body, body.Length));
            Assert.Equal(0u, handler.Login.result);
            Assert.Equal(77UL, handler.Login.acct_id);
            Assert.Equal("용사", handler.Login.nickname);
            Assert.Equal(3000u, handler.Login.gold);
            Assert.Equal(-5, handler.Login.tier_point);
            Assert.Equal(2u, handler.Login.char_count);
            Assert.Equal(64u, handler.Login.max_inventory_count);
            Assert.Equal(3, handler.Login.time_to_free_product.Length);
            Assert.Equal(full, handler.Login.time_to_free_product[0]);
        }

        [Fact]
        public void Dispatch_marks_a_broken_body_and_refuses_an_unknown_code()
        {
            var handler = new MsHandler();
            byte[] body = LoginBody("abc", 0, 0, 0);
            // Cut to 20 bytes, which ends inside the fixed part, so reading stops partway.
            Array.Resize(ref body, 20);
            AMSToCLHandler.Dispatch(handler, Recv_MC_LoginRes.Type, body, body.Length);
            // The handler is still called, with result set to the parsing error code in place of
            // the reply's own value.
            Assert.Equal((uint)Error.ERR_PARSING_ERROR, handler.Login.result);

            // An unknown code returns RESULT_FALSE without calling the handler, so the count stays
            // at the one call above.
            Assert.Equal(Result.RESULT_FALSE, AMSToCLHandler.Dispatch(handler, 1499, new byte[4], 4));
            Assert.Equal(1, handler.Calls);
        }

        [Fact]
        public void Request_with_strings_encodes_fixed_part_offsets_and_euc_kr_text()
        {
            var req = new Send_CM_LoginReq { version = Util.VERSION, build_version = Util.BUILD_VERSION, acct_type = 2, acct_name = "용사", acct_passwd = "pw" };
            byte[] bytes = req.GetBytes();
            // The fixed part is two ulongs for the versions, a uint for acct_type and two ulong
            // offsets: 8+8+4+8+8 = 36 bytes.
            var r = new BinaryReader(new MemoryStream(bytes));
            Assert.Equal(Util.VERSION, r.ReadUInt64());
            Assert.Equal(Util.BUILD_VERSION, r.ReadUInt64());
            Assert.Equal(2u, r.ReadUInt32());
            // The name is at offset 0 of the variable area. The password is at 5, after the name's
            // bytes and its zero terminator.
            Assert.Equal(0UL, r.ReadUInt64());
            Assert.Equal(5UL, r.ReadUInt64());
            const int fixedSize = 36;
            Assert.Equal(new byte[] { 0xBF, 0xEB, 0xBB, 0xE7, 0 }, bytes.Skip(fixedSize, 5));
            Assert.Equal(new byte[] { (byte)'p', (byte)'w', 0 }, bytes.Skip(fixedSize + 5, 3));
            // 36 fixed bytes plus 5 for the name and 3 for "pw" and its zero byte gives 44.
            Assert.Equal(fixedSize + 8, bytes.Length);
            Assert.Equal((ushort)Send.CM_LOGIN_REQ, req.GetPacketId());
        }

        [Fact]
        public void Account_code_turns_a_number_into_four_words_and_back()
        {
            string code = ElsaTec.Util.GetStringFromAcctId(123456789);
            Assert.Equal(4, code.Split(' ').Length);
            Assert.All(code.Split(' '), w => Assert.Contains(w, ElsaTec.Util.words));
            Assert.Equal(123456789u, ElsaTec.Util.GetStringToAcctId(code));
            // Neighbouring ids must give different codes.
            Assert.NotEqual(code, ElsaTec.Util.GetStringFromAcctId(123456790));
        }

        [Fact]
        public void Current_ap_drops_one_for_each_whole_300_seconds_left()
        {
            DateTime now = new DateTime(2026, 12, 13, 12, 0, 0);
            // 900 seconds left holds 3 whole periods of 300, so the result is 10 − 3 = 7. 899
            // seconds holds only 2, giving 8.
            Assert.Equal(7, ElsaTec.Util.GetCurrentAP(10, now.AddSeconds(900), now));
            Assert.Equal(8, ElsaTec.Util.GetCurrentAP(10, now.AddSeconds(899), now));
            // With no time left, or with a time already past, the full value 10 comes back.
            Assert.Equal(10, ElsaTec.Util.GetCurrentAP(10, now, now));
            Assert.Equal(10, ElsaTec.Util.GetCurrentAP(10, now.AddSeconds(-900), now));
        }

        [Fact]
        public void Strings_are_read_byte_by_byte_to_the_end_of_the_data()
        {
            // "한" is 5C D5 in UTF-16LE: D5 alone at the end is no whole character of the reader's UTF-8.
            Assert.Equal("한", Util.ReadFixedUnicodeCString(1, new BinaryReader(new MemoryStream(new byte[] { 0x5C, 0xD5 }))));

            // A reader over a stream that cannot seek, as a network stream.
            byte[] data = { 0x5C, 0xD5, 0, 0, 0xC7, 0xD1 };
            var packed = new MemoryStream();
            // leaveOpen is true so packed stays usable and can be read back from position 0.
            using (var z = new DeflateStream(packed, CompressionMode.Compress, true)) z.Write(data, 0, data.Length);
            packed.Position = 0;
            var reader = new BinaryReader(new DeflateStream(packed, CompressionMode.Decompress));
            Assert.Equal("한", velrilia.Util.ReadUnicodeCString(reader));
            // The first read consumes the two zero bytes as well, so this fixed two-byte read
            // takes the last pair.
            Assert.Equal("한", velrilia.Util.ReadFixedCString(2, reader));
        }
    }

    static class Bytes
    {
        /// <summary>
        /// Copies count bytes, starting at from, into a new array. Array.Copy throws if that range
        /// runs past the end.
        /// </summary>
        public static byte[] Skip(this byte[] a, int from, int count)
        {
            var r = new byte[count];
            Array.Copy(a, from, r, 0, count);
            return r;
        }
    }
}
