/*
 * Exercises the joystick grid command mapper on top of the battle screen input: four grid units
 * sit around the stick, two commands are built from them, and strokes reach the stick through its
 * OnPress and OnDrag handlers, called by reflection. Each test calls Mapper after the constructor,
 * because the handler it builds is rooted on the Comms and Units objects the constructor already
 * filled. Results are read from the InputManager's Option and IsState and from the unit sprites'
 * colours. Red marks a unit of the matched command, blue a guide step and white a unit at rest.
 */
using System;
using UIJoystickCommand;
using UnityEngine;
using Xunit;
using Sig = APlayerInput.SigType;
using Side = APlayerInput.SideType;

namespace Tests.InputHud
{
    public class JoystickGridTests : BattleInputTests
    {
        /// <summary>
        /// Indexed like units; each unit's colour is read through the sprite its displayer was
        /// given as sprite_.
        /// </summary>
        readonly UISprite[] sprites = new UISprite[4];
        readonly UIJoystickGridUnit[] units = new UIJoystickGridUnit[4];

        // Units up, right, down and left of the stick's centre; commands up-right-down and up-left-down.
        public JoystickGridTests()
        {
            var at = new[] { new Vector3(0, 1, 0), new Vector3(1, 0, 0), new Vector3(0, -1, 0), new Vector3(-1, 0, 0) };
            for (int i = 0; i < 4; i++)
            {
                // Rig.Go reuses or creates each object on the path, so all four units share the
                // Grid/Units parent that Mapper passes as unitRoot.
                var go = Rig.Go("Grid/Units/U" + i);
                go.transform.localPosition = at[i];
                sprites[i] = go.AddComponent<UISprite>();
                var shown = Rig.Add<GridSimpleDisplayer>("Grid/Units/U" + i, "sprite_", sprites[i]);
                units[i] = Rig.Add<UIJoystickGridUnit>("Grid/Units/U" + i, "radius_", 0.4f, "displayer_", shown);
            }
            // Going by the Option values the tests expect, this command is 0 and the next is 1.
            Rig.Add<UIJoystickGridCommand>("Grid/Comms/A", "unitList", new[] { units[0], units[1], units[2] });
            Rig.Add<UIJoystickGridCommand>("Grid/Comms/B", "unitList", new[] { units[0], units[3], units[2] });
        }

        /// <summary>
        /// T is the handler version under test; stick and mapper go through Rig.Add so their fields
        /// are set before Awake, and one frame lets them start.
        /// </summary>
        void Mapper<T>() where T : AUIGridHandler
        {
            var grid = Rig.Add<T>("Grid", "commRoot", Rig.Go("Grid/Comms").transform, "unitRoot", Rig.Go("Grid/Units").transform);
            Rig.Add<BBJoystick>("Stick");
            Rig.Add<UIJoystickGridCommMapper>("Stick", "gridHandler", grid);
            Rig.Frames(1);
        }

        /// <summary>
        /// Reached through its scene singleton, so it only exists once Mapper has run.
        /// </summary>
        BBJoystick Stick { get { return MonoSingleton_Scene<BBJoystick>.instance; } }

        /// <summary>
        /// Each drag gets its own frame, and one more frame after the release lets the result land.
        /// </summary>
        void Stroke(params Vector2[] moves)
        {
            Rig.Call(Stick, "OnPress", true);
            foreach (var m in moves) { Rig.Call(Stick, "OnDrag", m); Rig.Frames(1); }
            Rig.Call(Stick, "OnPress", false);
            Rig.Frames(1);
        }

        [Fact]
        public void AStrokeEntersTheMatchingCommandUntilConsumed()
        {
            Mapper<UIGridHandlerVer2>();
            Stroke(new Vector2(0, 1), new Vector2(-1, -1), new Vector2(1, -1));
            // Read as running sums, the drags visit (0,1), (-1,0), (0,-1): up, left, down, which
            // are the units of the second command, hence Option 1.
            Assert.Equal(1, input.Option);
            // Unit 3 belongs only to the matched command and turns red; unit 1 belongs only to the
            // other and stays white.
            Assert.Equal(Color.red, sprites[3].color);
            Assert.Equal(Color.white, sprites[1].color);

            short slot;
            // DonCare asks for no particular signal; the out value carries the pending command, 1
            // here.
            Assert.True(input.IsState(Sig.DonCare, Side.Right, out slot));
            Assert.Equal(1, slot);
            // Consuming on the right side, here with Click_AttackA, drops the command to -1 and
            // returns unit 3 to white.
            input.OnConsume(Sig.Click_AttackA, Side.Right);
            Assert.Equal(-1, input.Option);
            Assert.Equal(Color.white, sprites[3].color);
        }

        [Fact]
        public void UnmatchedStrokesFailAndUnconsumedCommandsExpire()
        {
            Mapper<UIGridHandlerVer2>();
            var flicker = MonoSingleton_Scene<BBTouch.TouchFlicker>.instance;
            // While the stick is held, the flick made on the next two frames leaves the flicker's
            // list empty.
            Rig.Call(Stick, "OnPress", true);
            Rig.Frames(1);
            Rig.Flick(new Vector2(100, 100), new Vector2(100, 400));   // no flicks while the stick is held
            Assert.Empty(flicker.TouchList);
            // Running sums (0,1) then (0,-1) are up then down, which match neither command, so the
            // release leaves Option at -1.
            Rig.Call(Stick, "OnDrag", new Vector2(0, 1)); Rig.Frames(1);
            Rig.Call(Stick, "OnDrag", new Vector2(0, -2)); Rig.Frames(1);
            Rig.Call(Stick, "OnPress", false); Rig.Frames(1);
            Assert.Equal(-1, input.Option);
            Assert.Equal(Color.white, sprites[2].color);

            // Running sums (0,1), (1,0), (0,-1) are up, right, down: command 0.
            Stroke(new Vector2(0, 1), new Vector2(1, -1), new Vector2(-1, -1));
            Assert.Equal(0, input.Option);
            // One second with nothing consuming the command expires it and clears its colours.
            Host.Run(1f, Rig.Dt);
            Assert.Equal(-1, input.Option);
            Assert.Equal(Color.white, sprites[1].color);

            // A stroke started before the last match timed out is not cleared by that timeout.
            Stroke(new Vector2(0, 1), new Vector2(1, -1), new Vector2(-1, -1));
            // This stroke's press and first drag come before the wait that expires the previous
            // match.
            Rig.Call(Stick, "OnPress", true);
            Rig.Call(Stick, "OnDrag", new Vector2(0, 1)); Rig.Frames(1);
            Host.Run(1f, Rig.Dt);
            Rig.Call(Stick, "OnDrag", new Vector2(-1, -1)); Rig.Frames(1);
            Rig.Call(Stick, "OnDrag", new Vector2(1, -1)); Rig.Frames(1);
            Rig.Call(Stick, "OnPress", false); Rig.Frames(1);
            // Running sums (0,1), (-1,0), (0,-1) still give up, left, down, and command 1 is
            // entered after the wait.
            Assert.Equal(1, input.Option);
        }

        [Fact]
        public void TheGuideLoopsACommandsUnits()
        {
            Mapper<UIGridHandlerVer2>();
            var mapper = MonoSingleton_Scene<UIJoystickGridCommMapper>.instance;
            // Command 1 is units 0, 3, 2; the guide lights the first of them blue.
            mapper.OnStartGuide(1);
            Rig.Frames(1);
            Assert.Equal(Color.blue, sprites[0].color);
            Assert.Equal(Color.white, sprites[3].color);
            // After 0.15 s the guide has moved on to unit 3.
            Host.Run(0.15f, Rig.Dt);
            Assert.Equal(Color.blue, sprites[3].color);
            mapper.OnStopGuide();
            // Index 9 is past both commands; only that the call returns is checked.
            mapper.OnStartGuide(9);   // no such command: nothing lights
        }

        [Fact]
        public void Ver1NeverLaunches()
        {
            // Under Ver1, the stroke that enters command 0 under Ver2 leaves Option at -1 and unit
            // 1 white.
            Mapper<UIGridHandlerVer1>();
            Stroke(new Vector2(0, 1), new Vector2(1, -1), new Vector2(-1, -1));
            Assert.Equal(-1, input.Option);
            Assert.Equal(Color.white, sprites[1].color);
        }
    }
}
