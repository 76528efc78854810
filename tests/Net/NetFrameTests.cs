/*
 * Uses a bare TCP listener on a loopback port as the server, lets NetScene connect to it, and
 * writes raw frames built with Header.GetBytes to check how the network handler splits, parses and
 * dispatches replies. Replies reach waiting ReqChangeNicknameRes calls in order, a body that fails
 * to parse reaches its caller as false and is logged, and a keep-alive reply with no waiting
 * request still updates the time publisher. Every test ends with no exception recorded by Host.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using cl_ms;
using UnityEngine;
using Xunit;

namespace Tests.Net
{
    /// <summary>
    /// The rules the handler rests on, with a bare peer in place of the server that writes the bytes
    /// the test chooses.
    /// </summary>
    public class NetFrameTests : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system pick a free port, read back from LocalEndpoint after Start.
        /// </summary>
        readonly TcpListener listener_ = new TcpListener(IPAddress.Loopback, 0);
        readonly NetScene scene_;
        readonly TcpClient peer_;

        public NetFrameTests()
        {
            listener_.Start();
            // AcceptTcpClient blocks until a client connects, so the scene is built first to make
            // that connection.
            scene_ = new NetScene(((IPEndPoint)listener_.LocalEndpoint).Port);
            peer_ = listener_.AcceptTcpClient();
        }

        public void Dispose()
        {
            scene_.Dispose();
            peer_.Close();
            listener_.Stop();
        }

        /// <summary>
        /// All parts go out in a single write, so several frames can arrive in one read.
        /// </summary>
        void Write(params byte[][] parts)
        {
            byte[] bytes = parts.SelectMany(p => p).ToArray();
            peer_.GetStream().Write(bytes, 0, bytes.Length);
        }

        static byte[] NicknameReply(uint result)
        {
            // The body is the 4-byte result code; 0 reads as success.
            return Header.GetBytes(Recv_MC_ChangeNicknameRes.Type, BitConverter.GetBytes(result));
        }

        [Fact]
        public void A_frame_split_across_two_reads_and_two_frames_in_one_read_each_reach_their_request_in_order()
        {
            var results = new List<bool>();
            // Three requests wait; each reply is expected to go to the oldest one still waiting.
            for (int i = 0; i < 3; ++i) BBNet.handler.ReqChangeNicknameRes("name" + i, results.Add);
            byte[] frame = NicknameReply(0);

            // Only the first 3 bytes: ten stepped frames must complete no request.
            Write(frame.Take(3).ToArray());
            for (int i = 0; i < 10; ++i) { Host.Step(1f / 30f); System.Threading.Thread.Sleep(20); }
            Assert.Empty(results);
            Write(frame.Skip(3).ToArray());
            Assert.True(NetScene.Until(() => results.Count == 1));

            // Two frames in one write; the second carries a wrong-parameter error, so the third
            // callback gets false.
            Write(NicknameReply(0), NicknameReply((uint)Error.ERR_WRONG_PARAMETER_ACCT_NAME));
            Assert.True(NetScene.Until(() => results.Count == 3));
            Assert.Equal(new[] { true, true, false }, results);
            Assert.Empty(Host.Exceptions);
        }

        [Fact]
        public void A_reply_that_fails_to_parse_reaches_its_request_as_a_parsing_error()
        {
            bool? result = null;
            BBNet.handler.ReqChangeNicknameRes("name", r => result = r);
            // A 2-byte body is shorter than the 4-byte result the reply needs, so parsing fails.
            Write(Header.GetBytes(Recv_MC_ChangeNicknameRes.Type, new byte[2]));

            Assert.True(NetScene.Until(() => result != null));
            Assert.False(result.Value);
            Assert.True(NetScene.Until(() => FacebookManager.instance.LoggedEvents.Count > 0));
            // The logged event names the packet and the parsing error.
            Assert.Equal("ErrorPacketType_1504_Error_ERR_PARSING_ERROR", FacebookManager.instance.LoggedEvents[0]);
            Assert.Empty(Host.Exceptions);
        }

        [Fact]
        public void A_reply_with_no_waiting_request_still_reaches_the_publishers()
        {
            var body = new MemoryStream();
            var w = new BinaryWriter(body);
            // Body: a zero result, then two FileTime values two seconds apart.
            w.Write(0u);
            w.Write(DateTime.Now.AddSeconds(-2).ToFileTime());
            w.Write(DateTime.Now.ToFileTime());
            Write(Header.GetBytes(Recv_MC_KeepAliveRes.Type, body.ToArray()));

            // No request waits for this reply, yet Dealy_Tick turns positive and Return_Time lands
            // between 2 and 4 seconds.
            Assert.True(NetScene.Until(() => scene_.Time.Dealy_Tick > 0));
            Assert.InRange(scene_.Time.Return_Time.TotalSeconds, 2, 4);
            Assert.True(BBNet.handler.Connected);
            Assert.Empty(Host.Exceptions);
        }
    }
}
