using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Combat_tanks
{
    /// <summary>
    /// Flames burning at the wreck points after a kill.
    /// </summary>
    public class FireParticleSystem : ParticleSystem
    {
        public FireParticleSystem(Game game, ContentManager content)
            : base(game, content)
        {
        }

        protected override void InitializeSettings(ParticleSettings settings)
        {
            settings.TextureName = "fire";

            // Four wrecks at one particle per frame for up to 2 seconds.
            settings.MaxParticles = 2400;

            settings.Duration = TimeSpan.FromSeconds(2);
            settings.DurationRandomness = 1;

            settings.MinHorizontalVelocity = 0;
            settings.MaxHorizontalVelocity = 40;
            settings.MinVerticalVelocity = -20;
            settings.MaxVerticalVelocity = 40;

            // Hot air lifts the flames.
            settings.Gravity = new Vector3(0, 60, 0);

            // Faint colours, since many flames overlap additively.
            settings.MinColor = new Color(255, 255, 255, 10);
            settings.MaxColor = new Color(255, 255, 255, 40);

            settings.MinStartSize = 50;
            settings.MaxStartSize = 100;
            settings.MinEndSize = 150;
            settings.MaxEndSize = 300;

            settings.SourceBlend = Blend.SourceAlpha;
            settings.DestinationBlend = Blend.One;
        }
    }
}
