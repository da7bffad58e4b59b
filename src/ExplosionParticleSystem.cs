using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Combat_tanks
{
    /// <summary>
    /// Fireballs at shell hits and at wrecks, one particle per frame while an explosion counter runs.
    /// </summary>
    public class ExplosionParticleSystem : ParticleSystem
    {
        public ExplosionParticleSystem(Game game, ContentManager content)
            : base(game, content)
        {
        }

        protected override void InitializeSettings(ParticleSettings settings)
        {
            settings.TextureName = "explosion";

            settings.MaxParticles = 400;

            settings.Duration = TimeSpan.FromSeconds(2);
            settings.DurationRandomness = 1;

            settings.MinHorizontalVelocity = 50;
            settings.MaxHorizontalVelocity = 150;
            settings.MinVerticalVelocity = -50;
            settings.MaxVerticalVelocity = 150;

            settings.MinColor = Color.DarkGray;
            settings.MaxColor = Color.Gray;

            // Fireballs swell from tank size to a few times that.
            settings.MinStartSize = 150;
            settings.MaxStartSize = 250;
            settings.MinEndSize = 400;
            settings.MaxEndSize = 600;

            // Additive, so overlapping fireballs glow brighter.
            settings.SourceBlend = Blend.SourceAlpha;
            settings.DestinationBlend = Blend.One;
        }
    }
}
