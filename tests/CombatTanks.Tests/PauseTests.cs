/*
 * Plays the campaign through levels 0 to 3 with the Campaign helpers and then checks pausing in
 * level 4. Start sets controlpause9 to 200, and while paused both timemission and the level's
 * music stay frozen; A on RESUME sets it back to 100 and resumes the music. The test then pauses
 * and resumes with Start alone. At the end it holds Down until EXIT GAME is highlighted and
 * presses A, then checks that the game is in the lobby, that level04 has left Game1.Components,
 * that the level music has stopped and that the intro plays again.
 */
using System;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Combat_tanks.Tests
{
    public class PauseTests
    {
        [Fact]
        public void PauseFreezesLevel04AndItsMusicThenResumesOrExitsToTheLobby()
        {
            GameRun.Play(run =>
            {
                Campaign.Start(run);
                for (int n = 0; n < 4; n++)
                    Campaign.Clear(run, n, "LEVEL0" + (n + 1));
                var music = run.Get<SoundEffectInstance>("nivel07soundinstance");
                // The level 4 music must already be playing, otherwise the Paused and Playing
                // checks below would have nothing to compare against.
                run.Until(() => music.State == SoundState.Playing, 120, "level 4 music");

                run.Press(Buttons.Start);
                Assert.Equal(200, run.Get<int>("controlpause9"));
                var clock = run.Get<TimeSpan>("timemission");
                // Thirty frames pass while paused, and the mission clock must still read the same
                // TimeSpan afterwards.
                run.Frames(30);
                Assert.Equal(clock, run.Get<TimeSpan>("timemission"));
                Assert.Equal(SoundState.Paused, music.State);
                run.Press(Buttons.A); // on RESUME
                Assert.Equal(100, run.Get<int>("controlpause9"));
                Assert.Equal(SoundState.Playing, music.State);

                // Start is taken again only after about 34 frames.
                run.Frames(40);
                run.Press(Buttons.Start);
                Assert.Equal(SoundState.Paused, music.State);
                run.Frames(40);
                // Pressing Start while paused resumes the game just as RESUME does, so
                // controlpause9 becomes 100 again.
                run.Press(Buttons.Start);
                Assert.Equal(100, run.Get<int>("controlpause9"));
                Assert.Equal(SoundState.Playing, music.State);

                run.Frames(40);
                run.Press(Buttons.Start);
                // Two handlers move the highlight on one press; holding Down settles on EXIT GAME.
                VirtualPad.Set(Buttons.DPadDown, true);
                run.Until(() => run.Get<int>("mAlphaValue23") == 255, 60, "EXIT GAME");
                VirtualPad.Set(Buttons.DPadDown, false);
                run.Frames(3);
                run.Press(Buttons.A);
                Assert.Equal("LOBBY", run.State);
                // Leaving through EXIT GAME removes the level04 component from the game, and not
                // only its screen.
                Assert.DoesNotContain(run.Get<Level04>("level04"), run.Game1.Components);
                Assert.Equal(SoundState.Stopped, music.State);
                // The intro is not looped; the lobby plays it again whenever it has stopped.
                var intro = run.Get<SoundEffectInstance>("menuintroinstance");
                run.Until(() => intro.State == SoundState.Playing, 5, "intro music");
            });
        }
    }
}
