using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Combat_tanks
{
    /// <summary>
    /// Tunable values of one particle system, filled in by its InitializeSettings. Sizes and
    /// velocities are in world units.
    /// </summary>
    public class ParticleSettings
    {
        /// <summary>Content name of the particle texture.</summary>
        public string TextureName = null;

        /// <summary>How many particles can be alive at once; new ones are dropped when full.</summary>
        public int MaxParticles = 100;

        /// <summary>Longest life of a particle.</summary>
        public TimeSpan Duration = TimeSpan.FromSeconds(1);

        /// <summary>With R the random 0..1, a particle lives Duration / (1 + DurationRandomness * R).</summary>
        public float DurationRandomness = 0;

        public float MinHorizontalVelocity = 0;
        public float MaxHorizontalVelocity = 0;
        public float MinVerticalVelocity = 0;
        public float MaxVerticalVelocity = 0;

        /// <summary>Constant acceleration applied over the particle's age.</summary>
        public Vector3 Gravity = Vector3.Zero;

        public Color MinColor = Color.White;
        public Color MaxColor = Color.White;

        public float MinStartSize = 100;
        public float MaxStartSize = 100;
        public float MinEndSize = 100;
        public float MaxEndSize = 100;

        public Blend SourceBlend = Blend.SourceAlpha;
        public Blend DestinationBlend = Blend.InverseSourceAlpha;
    }
}
