/*
 * Sets up a slow smoke cloud. The base ParticleSystem constructor calls InitializeSettings once
 * and sizes its vertex array from MaxParticles. No blend is set, so default alpha blending applies
 * rather than an additive glow.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Combat_tanks
{
    /// <summary>
    /// Smoke cloud left behind by an explosion.
    /// </summary>
    public class ExplosionSmokeParticleSystem : ParticleSystem
    {
        public ExplosionSmokeParticleSystem(Game game, ContentManager content)
            : base(game, content)
        {
        }

        protected override void InitializeSettings(ParticleSettings settings)
        {
            settings.TextureName = "smoke";

            settings.MaxParticles = 400;

            // With DurationRandomness 1, a particle lives 4 / (1 + R) seconds, so between 2 and 4.
            settings.Duration = TimeSpan.FromSeconds(4);
            settings.DurationRandomness = 1;

            settings.MinHorizontalVelocity = 0;
            settings.MaxHorizontalVelocity = 100;
            settings.MinVerticalVelocity = -20;
            settings.MaxVerticalVelocity = 100;

            // Pulls particles down at 20 units per second squared, curbing their upward drift.
            settings.Gravity = new Vector3(0, -20, 0);

            settings.MinColor = Color.LightGray;
            settings.MaxColor = Color.White;

            settings.MinStartSize = 100;
            settings.MaxStartSize = 200;
            settings.MinEndSize = 400;
            settings.MaxEndSize = 800;
        }
    }
}
