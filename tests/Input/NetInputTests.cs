/*
 * Checks the networked input wrappers, each test making a server and a client copy of one wrapper
 * that share NetworkedId 1 and differ only in the NetWorker they are given. The client carries the
 * local battle input across and the server reports it through IsState. In the player test the
 * client links through player 7 in the game's player list; in the AI test the client must instead
 * be marked terminal owner. A consume on the server is expected to clear the matching bit in the
 * local InputManager as well.
 */
using System;
using BBGame;
using BeardedManStudios.Network;
using UnityEngine;
using Xunit;
using Sig = APlayerInput.SigType;
using Side = APlayerInput.SideType;

namespace Tests.InputHud
{
    public class NetInputTests : BattleInputTests
    {
        /// <summary>
        /// NetworkedId is set before Awake so both copies address the same object; the NetWorker
        /// then makes this copy the server or the client.
        /// </summary>
        static T Copy<T>(string path, bool server) where T : SimpleNetworkedMonoBehavior
        {
            var c = Rig.Add<T>(path, "NetworkedId", 1UL);
            c.OwningNetWorker = new NetWorker(server);
            return c;
        }

        [Fact]
        public void TheClientsMasksReachTheServerAndItsConsumptionComesBack()
        {
            // Uid 7 is the one the client passes to OnSpawnedOwnerSide below.
            var wrapper = Rig.Add<NetPlayerWrapper>("Game/Players/P7", "Uid", 7u);
            var p7 = Rig.Add<NetGamePlayer>("Game/Players/P7", "NetPlayerWrapper", wrapper);
            var handler = Rig.Add<NetGameHandler>("Game/Net");
            handler.PlayerList.Add(p7);
            Rig.Add<BBGameMain>("Game", "netInstance", Rig.Add<NetGameInstance>("Game/Net", "netGameHandler", handler));
            var server = Copy<InputWrp_NetPlayer>("Net/Server", true);
            var client = Copy<InputWrp_NetPlayer>("Net/Client", false);

            right.Press_AttackB();
            Rig.Frames(1);
            Assert.False(server.IsState(Sig.Pressed_AttackB, Side.Right));   // not linked yet
            client.OnSpawnedOwnerSide(7);
            Rig.Frames(2);   // both poll the player list; the client sends the frame after
            Assert.True(server.IsActive && client.IsActive);
            // Once linked, the server copy is player 7's OwnerInput.
            Assert.Same(server, p7.OwnerInput);
            Assert.True(server.IsState(Sig.Pressed_AttackB, Side.Right));

            server.OnConsume(Sig.Pressed_AttackB, Side.Right);
            // Only Released_Pad_Up is left in the right side's local mask, so the consume cleared
            // Pressed_AttackB at its source.
            Assert.Equal((int)Sig.Released_Pad_Up, input.GetSigMask(Side.Right));
            // A frame later the server no longer sees the bit on either side.
            Rig.Frames(1);
            Assert.False(server.IsState(Sig.Pressed_AttackB, Side.DontCare));
        }

        [Fact]
        public void OneShotBitsLastTheFrameTheyArrive()
        {
            var server = Copy<InputWrp_NetPlayer>("Net/Server", true);
            Copy<InputWrp_NetPlayer>("Net/Client", false);
            server.SetActiveInput(true);
            // Click_AttackA arrives directly as a mask change, with 2 as the last argument, which
            // IsState returns as the option.
            Rig.Call(server, "OnMaskChanged", (int)Sig.Click_AttackA, 0, (int)Sig.Click_AttackA, (short)2);
            short opt;
            Assert.True(server.IsState(Sig.Click_AttackA, Side.Left, out opt));
            Assert.Equal(2, opt);
            // The one-shot bit is gone one frame after it arrived.
            Rig.Frames(1);
            Assert.False(server.IsState(Sig.Click_AttackA, Side.Left));
        }

        [Fact]
        public void OnlyTheTerminalOwnerSendsTheAIsInput()
        {
            var server = Copy<InputWrp_NetAIPlayer>("Net/Server", true);
            var client = Copy<InputWrp_NetAIPlayer>("Net/Client", false);
            server.SetActiveInput(true);
            client.SetActiveInput(true);
            server.SetAutoHandleActive(true);
            left.Press_Defense();
            // Two frames pass with nothing received while no copy is terminal owner.
            Rig.Frames(2);
            Assert.False(server.IsState(Sig.Pressed_Defense, Side.Left));
            // Marking the client terminal owner starts its sends; one frame is enough for them to
            // arrive.
            client.SetTerminalOwner(true);
            Rig.Frames(1);
            Assert.True(server.IsState(Sig.Pressed_Defense, Side.Left));

            // A signal set on the server adds to the received bits, and DontCare matches across
            // both sides.
            server.SetSignal(Sig.Click_Provoke, Side.Right);
            Assert.True(server.IsState(Sig.Click_Provoke | Sig.Pressed_Defense, Side.DontCare));
            // With auto handling off, the received Pressed_Defense no longer shows.
            server.SetAutoHandleActive(false);
            Assert.False(server.IsState(Sig.Pressed_Defense, Side.Left));
            server.OnConsume(Sig.Pressed_Defense, Side.Left);
            // The consume still reaches the local left side, which keeps only the idle pad bit.
            Assert.Equal((int)Sig.Released_Pad_Up, input.GetSigMask(Side.Left));
        }
    }
}
