/*
 * Drives the death flow inside the running game. Each test starts the full campaign on LEVEL00,
 * forces health below zero through reflection and follows currentGameState. With lives left the
 * game goes to DEAD1, plays the death video and restarts LEVEL00. With none it goes to DEAD,
 * removes the level component, stops the level sound and later reaches LOBBY.
 */
using System;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;
using Xunit;

namespace Combat_tanks.Tests
{
    public class DeathTests
    {
        [Fact]
        public void DyingWithLivesLeftPlaysTheVideoThenRestartsTheLevel()
        {
            GameRun.Play(run =>
            {
                Campaign.Start(run);
                Campaign.Play(run);
                run.Set("health", -1);
                run.UntilState("DEAD1", 5);
                Assert.Equal(MediaState.Playing, (MediaState)((dynamic)run.Get<object>("videodeadplayer")).State);
                // The campaign starts with 3 lives, so this first death leaves 2.
                Assert.Equal(2, run.Get<int>("lives"));

                // The stand-in video lasts 3 s.
                run.UntilState("LEVEL00", 600);
                // Health is refilled to 400, the value a new level also starts with.
                Assert.Equal(400, run.Get<int>("health"));
                Assert.Contains(run.Get<Level00>("level00"), run.Game1.Components);
            });
        }

        [Fact]
        public void DyingWithNoLivesLeftShowsYouAreDeadThenTheLobby()
        {
            GameRun.Play(run =>
            {
                Campaign.Start(run);
                Campaign.Play(run);
                // With zero lives this death is final, so the game takes DEAD instead of DEAD1.
                run.Set("lives", 0);
                run.Set("health", -1);
                run.UntilState("DEAD", 5);
                Assert.DoesNotContain(run.Get<Level00>("level00"), run.Game1.Components);
                Assert.Equal(SoundState.Stopped, run.Get<SoundEffectInstance>("nivel00soundinstance").State);
                // After ten more frames the state is still DEAD, so the screen holds instead of
                // moving on at once.
                run.Frames(10);
                Assert.Equal("DEAD", run.State);

                // The screen stays for 900 frames; cut short.
                run.Set("controldead", 5);
                run.UntilState("LOBBY", 10);
            });
        }
    }
}
