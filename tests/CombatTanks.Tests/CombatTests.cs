/*
 * xUnit tests that drive the whole game from the title screen into LEVEL00 and check combat by its
 * numbers: damage and score, enemy fire, smoke and fire particles, tank 0's aim and movement, and
 * health kits. Each test runs inside GameRun.Play, which hands it a run used to read and set the
 * game's named values, step frames and wait on conditions with a frame limit and a failure
 * message. Input goes through VirtualPad axes: axis 5 is the right trigger that fires, axis 1
 * drives forward when pushed to -32768. Shots and particles are reached through reflection helpers
 * at the end of the class, which read and write instance fields by name.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using ProjectMercury.Emitters;
using Xunit;

namespace Combat_tanks.Tests
{
    public class CombatTests
    {
        // A camera point looking down -Z at a tank; LEVEL00 keeps its tanks at X <= -3400.
        static readonly Vector3 Eye = new Vector3(-4000, 200, 0), Ahead = new Vector3(-4000, 50, -2000);
        // Where the game parks tanks off the map.
        static readonly Vector3 Parked = new Vector3(-50000, -5000, -25000);

        [Fact]
        public void MainGunHitCostsEnemyEnergyByDifficultyAndAKillScoresAndExplodes()
        {
            // Each difficulty pass moves tank 1 back in front of the camera and fires one shell,
            // then checks the exact energy tank 1 has left; no kill happens in these passes, so
            // the score and fire both stay at zero.
            GameRun.Play(run =>
            {
                StartLevel00(run).Position = Eye;
                var explosions = run.Get<ParticleSystem>("explosionParticles");
                var fire = run.Get<ParticleSystem>("fireParticles");
                string[] difficulty = { "Easy", "Hard", "Normal" };
                int[] energy = { 80, 70, 55 };
                for (int i = 0; i < 3; i++)
                {
                    SetDifficulty(run, difficulty[i]);
                    TankOneAhead(run);
                    FireAndWaitForTheHit(run);
                    Assert.Equal(energy[i], run.Get<int>("Controlenergiaenemigo1"));
                }
                Assert.Equal(0, run.Get<int>("score"));
                Assert.Equal(0, fire.ParticleCount);

                // With 15 energy left one hit kills: the score becomes 350, bar 1 reads 920, tank
                // 1's energy is refilled to 100 and the wreck is placed within 300 of where the
                // tank stood.
                run.Set("Controlenergiaenemigo1", 15);
                TankOneAhead(run);
                int before = explosions.ParticleCount;
                FireAndWaitForTheHit(run);
                Assert.Equal(350, run.Get<int>("score"));
                Assert.Equal(920, run.Get<Bars>("barra1").Valor);
                Assert.Equal(100, run.Get<int>("Controlenergiaenemigo1"));
                Assert.True(Vector3.Distance(Ahead, run.Get<Vector3>("tankpositiondamage1")) < 300, "the wreck is where the tank died");
                // The explosion and fire particles are checked only after five more frames, so
                // they are not expected on the frame of the hit.
                run.Frames(5);
                Assert.True(explosions.ParticleCount > before, "explosion");
                Assert.True(fire.ParticleCount > 0, "fire");
            });
        }

        [Fact]
        public void DamagedTankSmokesShellLeavesATrailAndParticlesRetireAfterTheirDuration()
        {
            GameRun.Play(run =>
            {
                StartLevel00(run).Position = Eye;
                var smoke = run.Get<ParticleSystem>("smokePlumeParticles");
                Assert.Equal(0, smoke.ParticleCount);
                TankOneAhead(run);
                // The player's first shell from the pool; the same object is read before and after
                // the shot.
                object shell = run.Get<Array>("missiles").GetValue(0);
                VirtualPad.Axis(5, 32767);
                run.Until(() => Field<bool>(shell, "alive"), 10, "shot");
                VirtualPad.Axis(5, -32768); // a trigger axis spans -32768 (released) to 32767
                run.Frames(10);
                // Trail puffs are left where the shell was, at the camera's height (enemy shells fly at 100).
                var puffs = typeof(ParticleSystem).GetField("particles", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(run.Get<ParticleSystem>("firemissileparticles"));
                // Only trail puffs in a line straight ahead of the camera count: X within 1 of the
                // eye, Y exactly at the eye height of 200, and Z beyond -200 so puffs near the
                // firing point are left out.
                var trail = ((IEnumerable)puffs).Cast<object>()
                    .Select(p => Field<Vector3>(p, "Position")).Where(p => Math.Abs(p.X - Eye.X) < 1 && p.Y == 200 && p.Z < -200).ToList();
                Assert.True(trail.Count >= 3, "trail puffs: " + trail.Count);
                run.Until(() => !Field<bool>(shell, "alive"), 60, "hit");
                Assert.Equal(80, run.Get<int>("Controlenergiaenemigo1"));
                run.Frames(30);
                // Thirty frames after the hit, at least 25 smoke particles allow a few frames of
                // slack on one puff a frame.
                Assert.True(smoke.ParticleCount >= 25, "one smoke puff a frame: " + smoke.ParticleCount);

                // Back to full energy, the tank stops smoking; a puff lives 4 to 8 seconds.
                run.Set("Controlenergiaenemigo1", 100);
                run.Frames(200);
                Assert.True(smoke.ParticleCount > 0);
                // After 200 frames at full energy some smoke is still alive, and it must be gone
                // within 300 more, which brackets the puff lifetime.
                run.Until(() => smoke.ParticleCount == 0, 300, "smoke retired");
            });
        }

        [Fact]
        public void EnemyShellsBombsMissilesAndWrecksCostHealthAndHitsSmokeTheScreen()
        {
            GameRun.Play(run =>
            {
                var camera = StartLevel00(run);
                SetDifficulty(run, "Normal");
                run.Set("tiempobombardeo", TimeSpan.FromSeconds(10)); // shells are cleared in the first 4 s of each minute
                var screenSmoke = run.Get<ProjectMercury.ParticleEffect>("particleEffect2");
                Assert.All(screenSmoke, e => Assert.Equal(0, e.Particles.Count));

                // The other three tanks are parked off the map and tank 1 is far away, so only the
                // placed shots below touch the player.
                foreach (string tank in new[] { "tankposition", "tankposition2", "tankposition3" })
                    run.Set(tank, Parked);
                run.Set("tankposition1", new Vector3(-5000, 50, -5000));
                Place(run.Get<Array>("missilesenemigos1").GetValue(1), new Vector3(0, -100, 0)); // held still where spent shells go
                int health = run.Get<int>("health"), armour = run.Get<int>("armadura");
                Place(run.Get<Array>("missilesenemigos1").GetValue(0), camera.Position);
                run.Frames(1);
                // One enemy tank shell at Normal costs 5 health and 6 armour.
                Assert.Equal(health - 5, run.Get<int>("health"));
                Assert.Equal(armour - 6, run.Get<int>("armadura"));
                // The screen smoke shows up a frame after the hit, not on the same frame.
                run.Frames(1);
                Emitter smoke = screenSmoke[0];
                Assert.True(smoke.Particles.Count > 0);
                // Particle is a class, so puff keeps pointing at the live particle and sees the
                // changes the emitter's modifiers make to it over the next 30 frames.
                var puff = smoke.Particles[0];
                float scale = puff.Scale, opacity = puff.Opacity;
                run.Frames(30);
                Assert.True(puff.Scale > scale && puff.Opacity > opacity, "the puff grows and thickens");

                health = run.Get<int>("health");
                Place(run.Get<Array>("enemybombShips").GetValue(0), camera.Position);
                run.Frames(1);
                Assert.Equal(health - 10, run.Get<int>("health"));

                health = run.Get<int>("health");
                Place(run.Get<Array>("enemymissilesShips").GetValue(0), camera.Position);
                run.Frames(1);
                Assert.Equal(health - 30, run.Get<int>("health"));

                // Two burning wrecks within 350 take one health each a frame, until the fire is out.
                health = run.Get<int>("health");
                run.Set("tankpositiondamage", camera.Position + new Vector3(200, 0, 0));
                run.Set("tankpositiondamage3", camera.Position + new Vector3(0, 0, 200));
                run.Set("firecontrol", true);
                run.Set("controlfire1", 100);
                run.Frames(10);
                // Two wrecks in range for 10 frames: 2 × 1 × 10 = 20 health.
                Assert.Equal(health - 20, run.Get<int>("health"));
                Assert.Equal(255, run.Get<int>("mAlphaValue"));
                run.Set("firecontrol", false);
                run.Frames(10);
                // With firecontrol off, ten more frames cost nothing, so health is still 20 below
                // the starting value.
                Assert.Equal(health - 20, run.Get<int>("health"));
                run.Set("tankpositiondamage", Parked);
                run.Set("tankpositiondamage3", Parked);

                // The screen smoke is fed while controlhumo counts down, then dies out after Term (3 s).
                run.Until(() => run.Get<int>("controlhumo") < 0, 120, "smoke trigger ends");
                // Some smoke is still alive 150 frames after the trigger stops and none after 180,
                // bracketing the 3 s Term.
                run.Frames(150);
                Assert.True(smoke.Particles.Count > 0);
                run.Frames(30);
                Assert.All(screenSmoke, e => Assert.Equal(0, e.Particles.Count));
            });
        }

        [Fact]
        public void EnemyTankZeroIsDrawnAimsMovesFiresShellsThatHitAndCanBeDestroyed()
        {
            GameRun.Play(run =>
            {
                var camera = StartLevel00(run);
                run.Set("tiempobombardeo", TimeSpan.FromSeconds(10));
                foreach (string other in new[] { "tankposition1", "tankposition2", "tankposition3" })
                    run.Set(other, Parked);
                var tank = run.Get<Tank>("tank");
                camera.Position = Eye;
                Vector3 ahead = new Vector3(-4000, 50, -1500);
                run.Set("tankposition", ahead);
                // 140 keeps tank 0 turning on the spot, so its position stays exactly at ahead for
                // the equality check below.
                run.Set("controlangulotorreta1", 140f); // turning, not moving, for 140 frames
                var model = Field<Microsoft.Xna.Framework.Graphics.Model>(tank, "tankModel");
                run.Until(() => model.Root.Transform.Translation == ahead, 30, "tank 0 drawn where it stands");

                // Turret angle plus hull turn follows the bearing to the player: pi - bearing - 55.
                foreach (var eye in new[] { Eye, new Vector3(-5000, 200, -800) })
                {
                    camera.Position = eye;
                    run.Frames(1);
                    // Worked example for Eye (-4000, 200, 0) and ahead (-4000, 50, -1500):
                    // atan2(-1500, 0) = -π/2, so the sum must be π + π/2 - 55 ≈ -50.288; from
                    // (-5000, 200, -800) the bearing is atan2(-700, 1000) ≈ -0.611, giving about
                    // -51.248. Precision 3 compares to three decimal places.
                    float bearing = (float)Math.Atan2(ahead.Z - eye.Z, ahead.X - eye.X);
                    Assert.Equal(Math.PI - bearing - 55, tank.rotaciontorreta + run.Get<float>("tankrotation"), 3);
                }
                camera.Position = Eye;

                // A shell fires when the tank's pool has a free one (the level draw marks them all live).
                Array shells = run.Get<Array>("missilesenemigos");
                Place(shells.GetValue(1), new Vector3(0, -100, 0)); // the other shell held still where spent shells go
                SetField(shells.GetValue(0), "alive", false);
                // Skipping the next draw keeps shell 0 free until the update can fire it; the
                // level draw would otherwise mark it live again.
                run.Game1.SuppressDraw();
                int health = run.Get<int>("health");
                run.Frames(1);
                // One frame later the freed shell has been fired with velocity (0, 0, 30).
                Assert.Equal(new Vector3(0, 0, 30), Field<Vector3>(shells.GetValue(0), "velocity"));
                run.Until(() => run.Get<int>("health") < health, 90, "tank 0's shell hits the player");
                // A hit from tank 0's shell costs 3 health.
                Assert.Equal(health - 3, run.Get<int>("health"));

                run.Set("controlangulotorreta1", 300f); // moving
                Vector3 from = run.Get<Vector3>("tankposition");
                run.Frames(10);
                // Ten frames of driving must move the tank 40 to 50 units; the extra 0.01 allows
                // for float rounding at the top.
                Assert.InRange(Vector3.Distance(from, run.Get<Vector3>("tankposition")), 40f, 50.01f);

                run.Set("tankposition", ahead);
                run.Set("controlangulotorreta1", 140f);
                // With 20 energy, one player hit kills tank 0, which scores and refills like tank
                // 1 does.
                run.Set("Controlenergiaenemigo", 20);
                FireAndWaitForTheHit(run);
                Assert.Equal(350, run.Get<int>("score"));
                Assert.Equal(920, run.Get<Bars>("barra1").Valor);
                Assert.Equal(100, run.Get<int>("Controlenergiaenemigo"));
            });
        }

        [Fact]
        public void HealthKitSetsHealthAndArmourTo100AndMovesTheKitOn()
        {
            GameRun.Play(run =>
            {
                var camera = StartLevel00(run);
                // The kit checks are made only after controleje counts down to zero or below.
                run.Until(() => camera.controleje <= 0, 200, "camera lock after NEW GAME");
                Assert.Equal(new Vector3(-5716, 0, -3708), run.Get<Vector3>("kitsposicion"));
                run.Set("armadura", 40);
                // 360 from the first kit; driving forward closes in.
                camera.Position = new Vector3(-5716, 200, -3408);
                VirtualPad.Axis(1, -32768);
                // controlkits reaching 200 marks the pickup; the pad is then centred so the camera
                // stops.
                run.Until(() => run.Get<int>("controlkits") == 200, 120, "kit picked up");
                VirtualPad.Axis(1, 0);
                Assert.Equal(100, run.Get<int>("health"));
                Assert.Equal(100, run.Get<int>("armadura"));
                run.Frames(1);
                // The kit moves to its next place one frame after the pickup, not on the same
                // frame.
                Assert.Equal(new Vector3(-2232, 0, -9324), run.Get<Vector3>("kitsposicion"));
            });
        }

        /// <summary>From the title screen into LEVEL00 on EASY, until the enemy tanks have taken their start places.</summary>
        static FirstPersonCamera StartLevel00(GameRun run)
        {
            run.ToLoading();
            run.StartFromLoading("LEVEL00");
            // Up to 200 frames for controlpostank1 to fall to 40 or below, which the tests take as
            // the enemy tanks being in their start places.
            run.Until(() => run.Get<int>("controlpostank1") <= 40, 200, "enemy tanks placed");
            return run.Get<FirstPersonCamera>("camera");
        }

        /// <summary>Puts tank 1 in front of Eye, turning on the spot (not driving) for 140 frames.</summary>
        static void TankOneAhead(GameRun run)
        {
            run.Set("tankposition1", Ahead);
            run.Set("controlangulotorreta2", 140f);
        }

        /// <summary>
        /// The name is parsed into the runtime enum type of the current value, so the tests need no
        /// reference to that enum; an unknown name makes Enum.Parse throw.
        /// </summary>
        static void SetDifficulty(GameRun run, string name) =>
            run.Set("currentdificultadjuego", Enum.Parse(run.Get<object>("currentdificultadjuego").GetType(), name));

        /// <summary>Right trigger once the gun has reloaded, then frames until the shell is spent.</summary>
        static void FireAndWaitForTheHit(GameRun run)
        {
            object shell = run.Get<Array>("missiles").GetValue(0);
            // The trigger is pressed only once tiempodisparo has counted down to zero or below.
            run.Until(() => run.Get<int>("tiempodisparo") <= 0, 100, "reload");
            VirtualPad.Axis(5, 32767);
            // The trigger is held until the shell is live (at most 10 frames) and then released,
            // so each call fires one shell.
            run.Until(() => Field<bool>(shell, "alive"), 10, "shot");
            VirtualPad.Axis(5, -32768); // a trigger axis spans -32768 (released) to 32767
            run.Until(() => !Field<bool>(shell, "alive"), 60, "hit");
        }

        /// <summary>Puts a live, still shell, bomb or missile at a point.</summary>
        internal static void Place(object shot, Vector3 at)
        {
            // Zero velocity keeps the shot where it is put, so the next frame's hit check sees it
            // at that point.
            SetField(shot, "position", at);
            SetField(shot, "velocity", Vector3.Zero);
            SetField(shot, "alive", true);
        }

        internal static T Field<T>(object o, string name) => (T)FieldOf(o, name).GetValue(o);

        static void SetField(object o, string name, object value) => FieldOf(o, name).SetValue(o, value);

        /// <summary>
        /// Only instance fields are found, public or not; a wrong name gives null here, and Field
        /// or SetField then throws NullReferenceException.
        /// </summary>
        static FieldInfo FieldOf(object o, string name) =>
            o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
    }
}
