/*
 * Tests the AI input wrapper through IAIInputHandle. Signals set by the AI stay until cleared, and
 * the option value is returned alongside state queries. With auto handle on, the human player's
 * input is merged in. The inherited BattleInputTests set-up supplies the input manager and the
 * left-side controls, and the constructor adds the wrapper under Battle/AI and runs one frame.
 */
using System;
using UnityEngine;
using Xunit;
using Sig = APlayerInput.SigType;
using Side = APlayerInput.SideType;

namespace Tests.InputHud
{
    public class AIInputTests : BattleInputTests
    {
        readonly InputWrp_AIPlayer ai;

        public AIInputTests()
        {
            ai = Rig.Add<InputWrp_AIPlayer>("Battle/AI");
            Rig.Frames(1);
        }

        [Fact]
        public void TheAIsSignalsUntilCleared()
        {
            IAIInputHandle handle = ai;
            handle.SetSignal(Sig.Click_AttackA, Side.Left);
            handle.SetSignal(Sig.Pressed_Defense, Side.DontCare);
            Rig.Frames(2);
            // Pressed_Defense was set with DontCare, so it matches a Left query together with the
            // Left click. The Left-only attack does not match a Right query.
            Assert.True(ai.IsState(Sig.Click_AttackA | Sig.Pressed_Defense, Side.Left));
            Assert.False(ai.IsState(Sig.Click_AttackA, Side.Right));
            Assert.Equal((int)(Sig.Click_AttackA | Sig.Pressed_Defense), ai.GetSigMask(Side.DontCare));
            // Consuming the click does not drop it; it still reads true until SetClear.
            ai.OnConsume(Sig.Click_AttackA, Side.Left);
            Assert.True(ai.IsState(Sig.Click_AttackA, Side.DontCare));

            handle.SetOption(2);
            short opt;
            ai.IsState(Sig.DonCare, Side.Left, out opt);
            Assert.Equal(2, opt);
            handle.SetClear();
            // After SetClear, a query for an empty mask returns true and the option reads 0.
            Assert.True(ai.IsState(0, Side.DontCare, out opt));
            Assert.Equal(0, opt);
        }

        [Fact]
        public void AutoHandleMixesInThePlayersInput()
        {
            IAIInputHandle handle = ai;
            handle.SetSignal(Sig.Click_AttackB, Side.Right);
            left.Press_AttackA();
            input.OnEnterJoystickCommand(3, null);
            Rig.Frames(1);
            // Before auto handle is on, the player's pressed AttackA is not seen. Once it is on,
            // the press shows with the joystick command 3 as its option, and the AI's own Right
            // click still shows. A later SetOption(5) replaces that option.
            Assert.False(ai.IsState(Sig.Pressed_AttackA, Side.Left));
            handle.SetAutoHandleActive(true);
            short opt;
            Assert.True(ai.IsState(Sig.Pressed_AttackA, Side.Left, out opt));
            Assert.Equal(3, opt);
            Assert.True(ai.IsState(Sig.Click_AttackB, Side.Right));
            handle.SetOption(5);
            ai.IsState(Sig.DonCare, Side.Left, out opt);
            Assert.Equal(5, opt);

            // The owner's passive press comes from the screen only.
            handle.SetSignal(Sig.SIG_PressPassive, Side.Left);
            // SetOwner(true) hides the passive press the AI set just before. It shows again only a
            // frame after the left control sends it.
            handle.SetOwner(true);
            Assert.False(ai.IsState(Sig.SIG_PressPassive, Side.Left));
            left.On_Signal(Sig.SIG_PressPassive);
            Rig.Frames(1);
            Assert.True(ai.IsState(Sig.SIG_PressPassive, Side.Left));
        }

        [Fact]
        public void TheDummyIsNobody()
        {
            var dummy = Rig.Add<InputWrp_DummyPlayer>("Battle/Nobody");
            dummy.SetActiveInput(true);
            short opt;
            // The dummy stays inactive even after SetActiveInput(true), and reports no state and
            // an empty mask.
            Assert.False(dummy.IsActive);
            Assert.False(dummy.IsState(Sig.DonCare, Side.Left, out opt));
            Assert.Equal(0, dummy.GetSigMask(Side.DontCare));
        }
    }
}
