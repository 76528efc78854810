/*
 * Drives a local player wrapper from the battle screen input: PlayerSideInput calls for buttons
 * and pad, and touch flicks through Rig.Flick, read back with IsState and GetSigMask on the
 * wrapper and on the InputManager. The constructor activates the wrapper and runs one frame, and
 * each input needs a further frame before it shows. The tests pin down signal lifetimes: one-shot
 * bits last one frame, held bits until released, and consumed or cleared bits drop at once. After
 * a clear, Released_Pad_Up returns on the next frame.
 */
using System;
using UnityEngine;
using Xunit;
using Sig = APlayerInput.SigType;
using Side = APlayerInput.SideType;

namespace Tests.InputHud
{
    public class ScreenInputTests : BattleInputTests
    {
        readonly InputWrp_LocalPlayer player;

        public ScreenInputTests()
        {
            // Added under the battle root after Rig.Battle built the sides and the InputManager,
            // then activated.
            player = Rig.Add<InputWrp_LocalPlayer>("Battle/Player");
            player.SetActiveInput(true);
            Rig.Frames(1);
        }

        [Fact]
        public void ButtonsPadAndFlicksReachTheLocalPlayer()
        {
            right.Click_AttackA();
            left.Press_Defense();
            Rig.Frames(1);
            Assert.True(player.IsState(Sig.Click_AttackA, Side.Right));
            Assert.False(player.IsState(Sig.Click_AttackA, Side.Left));
            // Released_Pad_Up is present while the pad is idle, as the masks below show, and
            // DontCare takes bits from both sides.
            Assert.True(player.IsState(Sig.Pressed_Defense | Sig.Released_Pad_Up, Side.DontCare));

            // The frame step is what ages the one-shot click away while Pressed_Defense stays.
            Rig.Frames(1);   // one-shot bits last one frame, held ones until released
            Assert.False(player.IsState(Sig.Click_AttackA, Side.Right));
            Assert.True(player.IsState(Sig.Pressed_Defense, Side.Left));
            left.Release_Defense();
            right.SwiftUp_Pad();
            Rig.Frames(1);
            // After the release the left side holds only the idle pad bit.
            Assert.Equal((int)Sig.Released_Pad_Up, player.GetSigMask(Side.Left));
            // SwiftUp_Pad on the right yields Pad_Left, Click_Pad_Left and Swift_Pad, with
            // Released_Pad_Up absent.
            Assert.Equal((int)(Sig.Pad_Left | Sig.Click_Pad_Left | Sig.Swift_Pad), player.GetSigMask(Side.Right));
            // The pad's bits are not buttons, so the right side's button-only mask is 0.
            Assert.Equal(0, right.MaskBtnOnly);

            // A downward flick on the left half is the left side's Flick_Right, and only its.
            Rig.Flick(new Vector2(100, 400), new Vector2(100, 200));
            Assert.True(player.IsState(Sig.Flick_Right, Side.Left));
            Assert.False(player.IsState(Sig.Flick_Right, Side.Right));
            // A rightward move of 200 on the right half is the right side's Flick_Up.
            Rig.Flick(new Vector2(900, 400), new Vector2(1100, 400));
            Assert.True(player.IsState(Sig.Flick_Up, Side.Right));
            Assert.False(player.IsState(Sig.Flick_Up, Side.Left));
        }

        [Fact]
        public void ConsumedAndClearedSignalsAreGone()
        {
            right.Press_AttackB();
            right.Click_Defense();
            Rig.Frames(1);
            // Both bits go in one consume call.
            player.OnConsume(Sig.Pressed_AttackB | Sig.Click_Defense, Side.Right);
            // The consumed click is gone at once, whichever side is asked.
            Assert.False(player.IsState(Sig.Click_Defense, Side.DontCare));
            Rig.Frames(1);
            // The held bit stays gone on the next frame although the button was never released.
            Assert.False(player.IsState(Sig.Pressed_AttackB, Side.Right));

            left.Press_AttackA();
            Rig.Frames(1);
            // OnClear empties every side's mask at once; the idle pad bit comes back only a frame
            // later.
            player.OnClear();
            Assert.Equal(0, input.GetSigMask(Side.DontCare));
            Rig.Frames(1);
            Assert.Equal((int)Sig.Released_Pad_Up, input.GetSigMask(Side.DontCare));
        }

        [Fact]
        public void StateRules()
        {
            right.Press_AttackA();
            right.SwiftDown_Pad();
            Rig.Frames(1);
            short opt;
            // DontCheck fails here even though the right side holds bits.
            Assert.False(player.IsState(Sig.DontCheck, Side.Right));
            // With no command pending, DonCare matches and gives -1 as the option.
            Assert.True(player.IsState(Sig.DonCare, Side.Left, out opt));
            Assert.Equal(-1, opt);
            // 0 asks for no button held, pad bits aside.
            Assert.True(player.IsState(0, Side.Left));
            // The right side holds AttackA, so 0 fails there.
            Assert.False(player.IsState(0, Side.Right));
            // Every bit asked for must be set, and AttackB is not.
            Assert.False(player.IsState(Sig.Pressed_AttackA | Sig.Pressed_AttackB, Side.Right));

            // One-shot bits go through On_Signal only, held bits through On_State only.
            left.On_Signal(Sig.Pressed_Grab);
            left.On_State(Sig.Click_Provoke, true);
            left.On_Signal(Sig.SIG_PressPassive);
            Rig.Frames(1);
            // Of the three calls only SIG_PressPassive lands, beside the idle pad bit.
            Assert.Equal((int)(Sig.Released_Pad_Up | Sig.SIG_PressPassive), left.Mask);

            // An inactive wrapper reports nothing, not even held bits, and a mask of 0.
            player.SetActiveInput(false);
            Assert.False(player.IsState(Sig.Pressed_AttackA, Side.Right));
            Assert.Equal(0, player.GetSigMask(Side.Right));
        }

        [Fact]
        public void FlicksByDirectionLengthAndSwitch()
        {
            var flicker = MonoSingleton_Scene<BBTouch.TouchFlicker>.instance;
            // A move of (-50,-50) on the left half is recorded as DownLeft on the left side.
            Rig.Flick(new Vector2(200, 300), new Vector2(150, 250));
            Assert.Equal(BBTouch.DirType.DownLeft, flicker.TouchList[0].Direction);
            Assert.Equal(BBTouch.SideType.Left, flicker.TouchList[0].Side);

            // A move of (10,10) is below the flick length, so nothing is recorded.
            Rig.Flick(new Vector2(700, 300), new Vector2(710, 310));   // too short
            Assert.Empty(flicker.TouchList);
            // Once disabled, the flicker records not even a 200-pixel flick.
            flicker.SetEnable(false);
            Rig.Flick(new Vector2(700, 300), new Vector2(700, 500));
            Assert.Empty(flicker.TouchList);
            // No bit within SigMask reached the right side's input either.
            Assert.Equal(0, input.GetSigMask(Side.Right) & APlayerInput.SigMask);
        }
    }
}
