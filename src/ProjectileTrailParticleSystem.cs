/*
 * Sets up a faint, long-lived smoke trail. The small random velocities leave each particle moving
 * mostly with the velocity passed to AddParticle. Default alpha blending applies, and there is no
 * gravity.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Combat_tanks
{
    /// <summary>
    /// Thin smoke trail behind a projectile.
    /// </summary>
    public class ProjectileTrailParticleSystem : ParticleSystem
    {
        public ProjectileTrailParticleSystem(Game game, ContentManager content)
            : base(game, content)
        {
        }

        protected override void InitializeSettings(ParticleSettings settings)
        {
            settings.TextureName = "smoke";

            settings.MaxParticles = 1000;

            settings.Duration = TimeSpan.FromSeconds(3);
            // A particle lives 3 / (1 + 1.5 R) seconds, so from 1.2 up to 3.
            settings.DurationRandomness = 1.5f;

            settings.MinHorizontalVelocity = 0;
            settings.MaxHorizontalVelocity = 10;
            settings.MinVerticalVelocity = -10;
            settings.MaxVerticalVelocity = 10;

            settings.MinColor = Color.Gray;
            settings.MaxColor = Color.White;

            // Start and end size share one random value, so a 30-unit puff grows to 150.
            settings.MinStartSize = 30;
            settings.MaxStartSize = 60;
            settings.MinEndSize = 150;
            settings.MaxEndSize = 300;
        }
    }
}
