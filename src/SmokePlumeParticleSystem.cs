using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Combat_tanks
{
    /// <summary>
    /// Dark smoke rising over a damaged enemy tank, one particle per frame per tank.
    /// </summary>
    public class SmokePlumeParticleSystem : ParticleSystem
    {
        public SmokePlumeParticleSystem(Game game, ContentManager content)
            : base(game, content)
        {
        }

        protected override void InitializeSettings(ParticleSettings settings)
        {
            settings.TextureName = "smoke";

            // Four tanks at one particle per frame for up to 8 seconds.
            settings.MaxParticles = 2400;

            settings.Duration = TimeSpan.FromSeconds(8);
            settings.DurationRandomness = 1;

            settings.MinHorizontalVelocity = 0;
            settings.MaxHorizontalVelocity = 40;
            settings.MinVerticalVelocity = 100;
            settings.MaxVerticalVelocity = 200;

            // A light wind bends the plume sideways.
            settings.Gravity = new Vector3(20, 0, 0);

            settings.MinColor = Color.DimGray;
            settings.MaxColor = Color.Gray;

            settings.MinStartSize = 100;
            settings.MaxStartSize = 200;
            settings.MinEndSize = 600;
            settings.MaxEndSize = 1000;
        }
    }
}
