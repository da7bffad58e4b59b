/*
 * Checks tank control in LEVEL00 by moving axes of a virtual pad and reading the camera, the
 * cannon matrix and shell fields from the running game. The script turns with the right stick,
 * fires with a trigger, drives with the left stick and then teleports the camera against walls.
 * Each step depends on the heading left by the turn, because the shell and driving checks compare
 * against that forward vector.
 */
using System;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Xunit;

namespace Combat_tanks.Tests
{
    public class DrivingTests
    {
        [Fact]
        public void SticksTurnAndDriveTheTankWallsStopItAndShellAndCannonFollowTheView()
        {
            GameRun.Play(run =>
            {
                run.ToLoading();
                run.StartFromLoading("LEVEL00");
                var camera = run.Get<FirstPersonCamera>("camera");
                // controleje counts down after NEW GAME, and the stick is ignored until it reaches
                // zero.
                run.Until(() => camera.controleje <= 0, 300, "camera lock after NEW GAME");

                // Right stick full right for a second: 90 degrees per second to the right.
                VirtualPad.Axis(2, 32767);
                run.Frames(60);
                // 60 updates at 90 degrees a second make about 90 degrees; a right turn lowers
                // HeadingDegrees, so the expected heading is -90 within 20 degrees either way.
                Assert.InRange(camera.HeadingDegrees, -110f, -70f);
                Assert.Equal(SoundState.Playing, run.Get<SoundEffectInstance>("tankreadinstance1").State);
                VirtualPad.Axis(2, 0);
                run.Until(() => run.Get<SoundEffectInstance>("tankreadinstance1").State == SoundState.Stopped, 10, "turn sound stops");
                // The inverse of the view matrix is the camera's world transform, and its Forward
                // is the way the camera looks; a heading of -90 points it along +X.
                Vector3 forward = Matrix.Invert(camera.ViewMatrix).Forward;
                Assert.True(forward.X > 0.9f, "facing +X after the turn: " + forward);

                // The cannon sits 1.8 ahead of the eye and 0.7 below it.
                Assert.True(Vector3.Distance(camera.Position + forward * 1.8f - Vector3.Up * 0.7f, run.Get<Matrix>("weaponWorldMatrix").Translation) < 0.01f);

                // The first slot of the player's shell pool is the one expected to fire.
                object shell = run.Get<Array>("missiles").GetValue(0);
                VirtualPad.Axis(5, 32767);
                run.Until(() => Field<bool>(shell, "alive"), 10, "shot");
                // Releasing the trigger here keeps it from firing again in later frames.
                VirtualPad.Axis(5, -32768); // a trigger axis spans -32768 (released) to 32767
                Vector3 start = Field<Vector3>(shell, "position");
                run.Frames(5);
                // 5 frames at 50 units a frame, along the view.
                Assert.True(Vector3.Distance(start + forward * 250, Field<Vector3>(shell, "position")) < 1, "shell flies along the view");

                Vector3 from = camera.Position;
                // Left stick Y at its negative extreme drives forward.
                VirtualPad.Axis(1, -32768);
                run.Frames(30);
                // The dot product of the unit move and the heading is near 1 only if the tank
                // moved straight along the view.
                Assert.True(Vector3.Dot(Vector3.Normalize(camera.Position - from), forward) > 0.99f, "drives along the heading");
                Assert.Equal(SoundState.Playing, run.Get<SoundEffectInstance>("tankreadinstance").State);

                // LEVEL00's outer wall on +X is at 1083; a second's drive would reach 1200.
                camera.Position = new Vector3(1000, camera.Position.Y, camera.Position.Z);
                run.Frames(60);
                // From X 1000 a full second would carry it to about 1200, so ending near 1083
                // shows the wall stopped it.
                Assert.InRange(camera.Position.X, 1080f, 1087f);
                VirtualPad.Axis(1, 0);
                run.Until(() => run.Get<SoundEffectInstance>("tankreadinstance").State == SoundState.Stopped, 10, "tread sound stops");

                // The walls beside the flag hold the camera at X -18152 (Z <= -275) and -18115 (Z <= -659).
                camera.Position = new Vector3(-18050, 110, -400);
                // A single update is enough for the wall check to push the camera back.
                run.Frames(1);
                Assert.InRange(camera.Position.X, -18152f, -18142f);
                camera.Position = new Vector3(-18500, 110, -1000);
                run.Frames(1);
                Assert.InRange(camera.Position.X, -18115f, -18105f);
            });
        }

        /// <summary>
        /// Reads any instance field, public or not, by name; an unknown name makes GetField return
        /// null, and GetValue then throws.
        /// </summary>
        static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(o);
    }
}
