using System;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Combat_tanks.Tests
{
    /// <summary>
    /// Playing the levels in full mode: the exits of levels 0 to 5, and clearing a level by
    /// emptying the enemy bar and standing at its exit.
    /// </summary>
    static class Campaign
    {
        public static readonly Vector3[] Exits =
        {
            new Vector3(-18717, 110, 0), new Vector3(-8149, 110, -15620), new Vector3(6647, 110, -18780),
            new Vector3(10128, 110, -25275), new Vector3(-4163, 110, -16614), new Vector3(-2611, 110, -17510)
        };

        /// <summary>Title screen to LEVEL00 on Easy in full mode.</summary>
        public static void Start(GameRun run)
        {
            Guide.SimulateTrialMode = false;
            run.ToLoading();
            run.StartFromLoading("LEVEL00");
        }

        /// <summary>Waits until the gameplay code runs: one second into the level.</summary>
        public static void Play(GameRun run) =>
            run.Until(() => run.Get<TimeSpan>("iniciogame").Seconds >= 1, 120, "gameplay");

        /// <summary>Clears level n and starts the next one through the stats and loading screens.</summary>
        public static void Clear(GameRun run, int n, string next)
        {
            Play(run);
            run.Get<Bars>("barra1").Valor = 0;
            run.Get<FirstPersonCamera>("camera").Position = Exits[n];
            run.UntilState("ESTADISTICAS", 5);
            run.Press(Buttons.A);
            run.StartFromLoading(next);
        }
    }

    public class LevelTests
    {
        [Fact]
        public void EmptyBarAndExitShowStatsThenNextLevelWithALifeMore()
        {
            GameRun.Play(run =>
            {
                Campaign.Start(run);
                Campaign.Play(run);
                var camera = run.Get<FirstPersonCamera>("camera");
                run.Set("score", 350);
                camera.Position = Campaign.Exits[0];
                run.Frames(5);
                Assert.Equal("LEVEL00", run.State); // enemies left
                camera.Position = new Vector3(0, 110, 0);
                run.Get<Bars>("barra1").Valor = 0;
                run.Frames(5);
                Assert.Equal("LEVEL00", run.State); // away from the exit

                // A whole minute into the mission the gameplay still runs.
                run.Set("iniciogame", TimeSpan.FromMinutes(1));
                camera.Position = Campaign.Exits[0];
                run.UntilState("ESTADISTICAS", 5);
                Assert.Equal(350, run.Get<int>("score"));
                run.Press(Buttons.A);
                Assert.Equal("LEVEL_CHANGE", run.State);
                run.StartFromLoading("LEVEL01");
                Assert.Equal(4, run.Get<int>("lives"));
                Assert.Equal(400, run.Get<int>("health"));
                Assert.Equal(350, run.Get<int>("score"));
            });
        }

        [Fact]
        public void EachLevelReplacesThePreviousAndLevel06LeadsBackToLevel00()
        {
            GameRun.Play(run =>
            {
                Campaign.Start(run);
                Type[] levels = { typeof(Level00), typeof(Level01), typeof(Level02), typeof(Level03), typeof(Level04), typeof(Level05), typeof(Level06) };
                for (int n = 0; n < 6; n++)
                {
                    if (n == 2)
                        Level02(run);
                    Campaign.Clear(run, n, "LEVEL0" + (n + 1));
                    var level = (DrawableGameComponent)Assert.Single(run.Game1.Components, c => levels.Contains(c.GetType()));
                    Assert.Equal(levels[n + 1], level.GetType());
                    Assert.True(level.Visible);
                }

                // LEVEL06 ends on the empty bar alone, wherever the player is.
                Campaign.Play(run);
                run.Set("score", 4550);
                run.Get<Bars>("barra1").Valor = 0;
                run.UntilState("ESTADISTICAS", 5);
                run.Press(Buttons.A);
                run.StartFromLoading("LEVEL00");
                Assert.IsType<Level00>(Assert.Single(run.Game1.Components, c => levels.Contains(c.GetType())));
                Assert.Equal(0, run.Get<int>("score"));
                Assert.Equal(3, run.Get<int>("lives"));
            });
        }

        /// <summary>LEVEL02 waits for the empty bar at its exit; its wall at Z -2181..-1086 stops
        /// every enemy tank's shells, and its wall at X 7629..7800 stops the tanks.</summary>
        static void Level02(GameRun run)
        {
            Campaign.Play(run);
            run.Until(() => run.Get<int>("controlpostank1") <= 40, 200, "enemy tanks placed");
            var camera = run.Get<FirstPersonCamera>("camera");
            camera.Position = Campaign.Exits[2];
            run.Frames(5);
            Assert.Equal("LEVEL02", run.State);

            camera.Position = new Vector3(0, 110, -800);
            run.Set("tiempobombardeo", TimeSpan.FromSeconds(10)); // shells are cleared in the first 4 s of each minute
            foreach (string tank in new[] { "tankposition1", "tankposition2", "tankposition3" })
                run.Set(tank, new Vector3(3000, 50, -1500));
            run.Set("tankposition", new Vector3(7700, 50, -8000));
            var shells = new[] { "missilesenemigos", "missilesenemigos1", "missilesenemigos2", "missilesenemigos3" }
                .Select(name => run.Get<Array>(name).GetValue(0)).ToArray();
            foreach (object shell in shells)
                CombatTests.Place(shell, new Vector3(0, 100, -1500));
            run.Frames(1);
            Assert.All(shells, shell => Assert.False(CombatTests.Field<bool>(shell, "alive")));
            Assert.Equal(7629f, run.Get<Vector3>("tankposition").X);
        }

        [Fact]
        public void SkyIsDrawnFirstAndFollowsTheCamera()
        {
            GameRun.Play(run =>
            {
                Campaign.Start(run);
                var sky = run.Get<SkyDome>("sky");
                Assert.True(sky.Visible);
                Assert.True(sky.DrawOrder < run.Get<Level00>("level00").DrawOrder);

                // The dome (radius 1000) stays inside the far plane only if it moves with the camera.
                var camera = run.Get<FirstPersonCamera>("camera");
                camera.Position = new Vector3(-15000, 110, 4000);
                run.Frames(2);
                var effect = (BasicEffect)typeof(SkyDome).GetField("effect", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(sky);
                Assert.Equal(camera.Position, effect.World.Translation);
            });
        }
    }
}
