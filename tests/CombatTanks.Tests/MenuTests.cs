/*
 * Drives the game through a virtual controller to check the lobby menu: moving its highlight,
 * opening its screens, exiting, and the settings each difficulty sets before level 0 starts. Each
 * test runs a script inside GameRun.Play, which first reaches the lobby with run.ToLobby or the
 * loading screen with run.ToLoading, then presses buttons and reads game fields by name through
 * run.Get. Highlights and Difficulty gather those fields into arrays, so one Assert.Equal checks
 * the whole menu or difficulty state at once. Step and Stick wait after each input so that the
 * next input is not lost to the menu's repeat delay.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Combat_tanks.Tests
{
    public class MenuTests
    {
        // NEW GAME, OTHER GAMES/BUY NOW, HOW TO PLAY, HIGH SCORE, EXIT: 255 = highlighted, 180 = normal.
        static int[] Highlights(GameRun run) =>
            new[] { 15, 16, 18, 33, 32 }.Select(n => run.Get<int>("mAlphaValue" + n)).ToArray();

        /// <summary>
        /// Builds the expected Highlights result for one selected item; for example, Only(2) gives
        /// {180, 180, 255, 180, 180}, which means HOW TO PLAY is highlighted.
        /// </summary>
        static int[] Only(int item) => Enumerable.Range(0, 5).Select(i => i == item ? 255 : 180).ToArray();

        /// <summary>One menu step, then the rest of the 17-frame repeat delay.</summary>
        internal static void Step(GameRun run, Buttons button, int times = 1)
        {
            for (int i = 0; i < times; i++)
            {
                run.Press(button);
                // Waits 15 frames after each press, so a times value of 2 moves the highlight two
                // places instead of one.
                run.Frames(15);
            }
        }

        /// <summary>
        /// Tilts the left stick's Y axis (axis 1) for 3 frames and then centres it, so that each
        /// call moves the highlight one place, as the test shows; the 18 frames afterwards clear
        /// the repeat delay.
        /// </summary>
        static void Stick(GameRun run, short y)
        {
            VirtualPad.Axis(1, y);
            run.Frames(3);
            VirtualPad.Axis(1, 0);
            run.Frames(18);
        }

        [Fact]
        public void LobbyHighlightMovesWithDPadAndLeftStickAndWraps()
        {
            GameRun.Play(run =>
            {
                run.ToLobby();
                Assert.Equal(Only(0), Highlights(run));
                Step(run, Buttons.DPadDown);
                Assert.Equal(Only(1), Highlights(run));
                Stick(run, 20000); // SDL's Y points down: the stick pushed down
                Assert.Equal(Only(2), Highlights(run));
                // From HOW TO PLAY (2), two Down steps reach EXIT (4); the next Down wraps to NEW
                // GAME (0), and Up from 0 wraps back to 4.
                Step(run, Buttons.DPadDown, 2);
                Assert.Equal(Only(4), Highlights(run));
                Step(run, Buttons.DPadDown);
                Assert.Equal(Only(0), Highlights(run));
                Step(run, Buttons.DPadUp);
                Assert.Equal(Only(4), Highlights(run));
                // A negative Y value pushes the stick up, which moves the highlight from EXIT (4)
                // to HIGH SCORE (3).
                Stick(run, -20000);
                Assert.Equal(Only(3), Highlights(run));
            });
        }

        [Fact]
        public void HowToPlayAndHighScoreShowTheirScreensAndBGoesBack()
        {
            GameRun.Play(run =>
            {
                run.ToLobby();
                // Two Down steps select HOW TO PLAY, and its screen is state "OPCION3"; after B
                // the highlight starts again on NEW GAME, so three steps are then needed to reach
                // HIGH SCORE.
                Step(run, Buttons.DPadDown, 2);
                run.Press(Buttons.A);
                Assert.Equal("OPCION3", run.State);
                run.Press(Buttons.B);
                Assert.Equal("LOBBY", run.State);
                Assert.Equal(Only(0), Highlights(run));
                Step(run, Buttons.DPadDown, 3);
                run.Press(Buttons.A);
                Assert.Equal("HIGHSCORE", run.State);
                run.Press(Buttons.B);
                Assert.Equal("LOBBY", run.State);
            });
        }

        [Fact]
        public void ExitInTheLobbyEndsTheGame()
        {
            bool onExit = false;
            var ended = Assert.ThrowsAny<Exception>(() => GameRun.Play(run =>
            {
                // The game's Exit ends the loop while this script waits for frames that never come.
                System.Threading.Thread.CurrentThread.IsBackground = true;
                run.ToLobby();
                Step(run, Buttons.DPadUp);
                // The highlight is saved and checked outside the script, because a failed Assert
                // inside it would also be caught by ThrowsAny.
                onExit = Highlights(run)[4] == 255;
                run.Press(Buttons.A);
            }));
            // The script can stop inside Press while A is still down on the shared static pad, so
            // A is released here.
            VirtualPad.Set(Buttons.A, false);
            Assert.True(onExit);
            Assert.Contains("the game ended before the script", ended.Message);
        }

        // Difficulty, bullets, enemy tank shell speed, plane speed min/max, plane missile speed min/max.
        static object[] Difficulty(GameRun run) => new object[]
        {
            run.Get<object>("currentdificultadjuego").ToString(), run.Get<int>("bullets"), run.Get<float>("missilePower1"),
            run.Get<float>("shipMinVelocity"), run.Get<float>("shipMaxVelocity"),
            run.Get<int>("powerdisparomissilesmin"), run.Get<int>("powerdisparomissilesmax")
        };

        [Fact]
        public void NormalAndHardGiveMoreBulletsAndFasterEnemies()
        {
            // Each case pairs the number of Down presses on the difficulty screen, which ToLoading
            // receives, with the expected Difficulty array; Easy (0 presses) is checked in the
            // last test, and every case starts a new GameRun.
            foreach (var (down, expected) in new[]
            {
                (1, new object[] { "Normal", 200, 35f, 50f, 80f, 30, 40 }),
                (2, new object[] { "Hard", 400, 40f, 80f, 110f, 40, 60 })
            })
            {
                GameRun.Play(run =>
                {
                    run.ToLoading(down);
                    Assert.Equal(expected, Difficulty(run));
                });
            }
        }

        [Fact]
        public void NewGameDifficultyLoadingCountdownThenAStartsLevel0()
        {
            GameRun.Play(run =>
            {
                run.ToLobby();
                run.Press(Buttons.A);
                Assert.Equal("OPCION1", run.State);
                run.Press(Buttons.B);
                Assert.Equal("LOBBY", run.State);
                run.ToLoading(0);
                Assert.Equal(new object[] { "Easy", 100, 30f, 30f, 50f, 20, 30 }, Difficulty(run));
                // cargavalor counts down by one each frame: a value of N before the 30-frame wait
                // must read N - 30 after it.
                int loading = run.Get<int>("cargavalor");
                run.Frames(30);
                Assert.Equal(loading - 30, run.Get<int>("cargavalor"));
                run.Press(Buttons.A); // too early: nothing happens
                Assert.Equal("LEVEL_CHANGE", run.State);
                // From here the test checks the new game's starting counters: score 0, health 400,
                // 3 lives and level 1.
                run.StartFromLoading("LEVEL00");
                Assert.Equal(0, run.Get<int>("score"));
                Assert.Equal(400, run.Get<int>("health"));
                Assert.Equal(3, run.Get<int>("lives"));
                Assert.Equal(1, run.Get<int>("level"));
            });
        }
    }
}
