// Stand-in for the ProjectMercury 2D particle library that the XNA 3.1 game referenced (no package
// serves it): written from the game's calls only. An effect is a collection of emitters; each emitter
// releases particles at a screen point on Trigger, ages and moves them on Update, runs its modifiers
// over each particle's life of Term seconds, and a SpriteBatchRenderer draws the live ones.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;

namespace ProjectMercury
{
    /// <summary>
    /// How an emitter's particles are blended over the scene.
    /// </summary>
    public enum BlendMode
    {
        /// <summary>No blending: particles are drawn opaque.</summary>
        None,
        /// <summary>Alpha blending by the particle's opacity.</summary>
        Alpha,
        /// <summary>Colour times opacity is added to the scene.</summary>
        Additive
    }

    /// <summary>
    /// A float picked uniformly from Value - Variation to Value + Variation.
    /// </summary>
    public struct VariableFloat
    {
        public float Value;
        public float Variation;

        /// <summary>A plain number is a VariableFloat without variation.</summary>
        public static implicit operator VariableFloat(float value)
        {
            return new VariableFloat { Value = value, Variation = 0 };
        }

        public float Sample(Random random)
        {
            return Value + Variation * (float)(random.NextDouble() * 2.0 - 1.0);
        }
    }

    /// <summary>
    /// A Vector3 (a colour here) whose components are each picked from Value ± Variation.
    /// </summary>
    public struct VariableFloat3
    {
        public Vector3 Value;
        public Vector3 Variation;

        public Vector3 Sample(Random random)
        {
            return new Vector3(
                Value.X + Variation.X * (float)(random.NextDouble() * 2.0 - 1.0),
                Value.Y + Variation.Y * (float)(random.NextDouble() * 2.0 - 1.0),
                Value.Z + Variation.Z * (float)(random.NextDouble() * 2.0 - 1.0));
        }
    }

    /// <summary>
    /// One live particle, in screen pixels. Age is in seconds since release.
    /// </summary>
    public class Particle
    {
        public Vector2 Position;
        public Vector2 Velocity;
        public float Age;
        public Vector3 Colour;
        public float Opacity;
        /// <summary>Size in pixels of the drawn sprite.</summary>
        public float Scale;
        public float Rotation;
    }

    /// <summary>
    /// A group of emitters triggered, updated and drawn together.
    /// </summary>
    public class ParticleEffect : Collection<Emitter>
    {
        public void LoadContent(ContentManager content)
        {
            foreach (Emitter emitter in this)
                emitter.LoadContent(content);
        }

        public void Initialise()
        {
            foreach (Emitter emitter in this)
                emitter.Initialise();
        }

        /// <summary>Releases particles from every emitter at a screen point.</summary>
        public void Trigger(Vector2 position)
        {
            foreach (Emitter emitter in this)
                emitter.Trigger(position);
        }

        /// <summary>Advances every emitter by the elapsed seconds.</summary>
        public void Update(float elapsedSeconds)
        {
            foreach (Emitter emitter in this)
                emitter.Update(elapsedSeconds);
        }
    }
}

namespace ProjectMercury.Emitters
{
    /// <summary>
    /// Releases particles in random directions and keeps the live ones.
    /// </summary>
    public class Emitter
    {
        static readonly Random random = new Random();

        /// <summary>Most particles alive at once.</summary>
        public int Budget { get; set; }
        /// <summary>Life of each particle in seconds.</summary>
        public float Term { get; set; }
        public string Name { get; set; }
        public BlendMode BlendMode { get; set; }
        /// <summary>Particles released per trigger.</summary>
        public int ReleaseQuantity { get; set; }
        /// <summary>Least time in seconds between two triggers that release.</summary>
        public float MinimumTriggerPeriod { get; set; }
        public bool Enabled { get; set; } = true;
        public VariableFloat ReleaseSpeed { get; set; }
        public VariableFloat3 ReleaseColour { get; set; }
        public VariableFloat ReleaseOpacity { get; set; }
        public VariableFloat ReleaseScale { get; set; }
        public VariableFloat ReleaseRotation { get; set; }
        public string ParticleTextureAssetName { get; set; }
        public Texture2D ParticleTexture { get; set; }
        public ModifierCollection Modifiers { get; set; } = new ModifierCollection();

        /// <summary>The live particles.</summary>
        public List<Particle> Particles { get; } = new List<Particle>();

        float totalSeconds;
        float lastTrigger = float.NegativeInfinity;

        public void LoadContent(ContentManager content)
        {
            ParticleTexture = content.Load<Texture2D>(ParticleTextureAssetName);
        }

        /// <summary>Starts with no particles and a fresh clock.</summary>
        public void Initialise()
        {
            Particles.Clear();
            totalSeconds = 0;
            lastTrigger = float.NegativeInfinity;
        }

        /// <summary>
        /// Releases ReleaseQuantity particles at the point, unless the last release was less than
        /// MinimumTriggerPeriod ago; stops at Budget live particles.
        /// </summary>
        public void Trigger(Vector2 position)
        {
            if (!Enabled || totalSeconds - lastTrigger < MinimumTriggerPeriod)
                return;
            lastTrigger = totalSeconds;

            for (int i = 0; i < ReleaseQuantity && Particles.Count < Budget; i++)
            {
                float angle = (float)(random.NextDouble() * MathHelper.TwoPi);
                Vector2 direction = new Vector2((float)Math.Cos(angle), (float)Math.Sin(angle));
                Particles.Add(new Particle
                {
                    Position = position,
                    Velocity = direction * ReleaseSpeed.Sample(random),
                    Colour = ReleaseColour.Sample(random),
                    Opacity = ReleaseOpacity.Sample(random),
                    Scale = ReleaseScale.Sample(random),
                    Rotation = ReleaseRotation.Sample(random)
                });
            }
        }

        /// <summary>
        /// Ages the particles, retires those past Term, runs the modifiers and moves the rest.
        /// </summary>
        public void Update(float elapsedSeconds)
        {
            totalSeconds += elapsedSeconds;
            for (int i = Particles.Count - 1; i >= 0; i--)
            {
                Particle particle = Particles[i];
                particle.Age += elapsedSeconds;
                if (particle.Age >= Term)
                {
                    Particles.RemoveAt(i);
                    continue;
                }
                float life = particle.Age / Term;
                foreach (Modifier modifier in Modifiers)
                    modifier.Process(elapsedSeconds, life, particle);
                particle.Position += particle.Velocity * elapsedSeconds;
            }
        }
    }
}

namespace ProjectMercury.Modifiers
{
    /// <summary>
    /// Changes a particle on each update. life runs from 0 at release to 1 at the end of Term.
    /// </summary>
    public abstract class Modifier
    {
        public abstract void Process(float elapsedSeconds, float life, Particle particle);
    }

    public class ModifierCollection : Collection<Modifier>
    {
    }

    /// <summary>Opacity goes linearly from Initial to Ultimate over the life.</summary>
    public class OpacityModifier : Modifier
    {
        public float Initial { get; set; }
        public float Ultimate { get; set; }

        public override void Process(float elapsedSeconds, float life, Particle particle)
        {
            particle.Opacity = MathHelper.Lerp(Initial, Ultimate, life);
        }
    }

    /// <summary>Size goes linearly from InitialScale to UltimateScale pixels over the life.</summary>
    public class ScaleModifier : Modifier
    {
        public float InitialScale { get; set; }
        public float UltimateScale { get; set; }

        public override void Process(float elapsedSeconds, float life, Particle particle)
        {
            particle.Scale = MathHelper.Lerp(InitialScale, UltimateScale, life);
        }
    }

    /// <summary>Velocity loses DampingCoefficient of itself per second.</summary>
    public class DampingModifier : Modifier
    {
        public float DampingCoefficient { get; set; }

        public override void Process(float elapsedSeconds, float life, Particle particle)
        {
            particle.Velocity -= particle.Velocity * DampingCoefficient * elapsedSeconds;
        }
    }

    /// <summary>Spins at a rate (radians per second) going from InitialRate to FinalRate.</summary>
    public class RotationRateModifier : Modifier
    {
        public float InitialRate { get; set; }
        public float FinalRate { get; set; }

        public override void Process(float elapsedSeconds, float life, Particle particle)
        {
            particle.Rotation += MathHelper.Lerp(InitialRate, FinalRate, life) * elapsedSeconds;
        }
    }

    /// <summary>
    /// Opacity goes from InitialOpacity to MiddleOpacity at MiddlePosition of the life, then to
    /// FinalOpacity at the end.
    /// </summary>
    public class OpacityInterpolatorModifier : Modifier
    {
        public float InitialOpacity { get; set; }
        public float MiddleOpacity { get; set; }
        public float MiddlePosition { get; set; }
        public float FinalOpacity { get; set; }

        public override void Process(float elapsedSeconds, float life, Particle particle)
        {
            if (life < MiddlePosition)
                particle.Opacity = MathHelper.Lerp(InitialOpacity, MiddleOpacity, life / MiddlePosition);
            else
                particle.Opacity = MathHelper.Lerp(MiddleOpacity, FinalOpacity, (life - MiddlePosition) / (1 - MiddlePosition));
        }
    }

    /// <summary>Adds Gravity (pixels per second squared, screen space) to the velocity.</summary>
    public class LinearGravityModifier : Modifier
    {
        public Vector2 Gravity { get; set; }

        public override void Process(float elapsedSeconds, float life, Particle particle)
        {
            particle.Velocity += Gravity * elapsedSeconds;
        }
    }
}

namespace ProjectMercury.Renderers
{
    /// <summary>
    /// Draws particle effects. It gets the device service, not a device, because the game makes it
    /// before the device exists.
    /// </summary>
    public abstract class Renderer
    {
        public IGraphicsDeviceService GraphicsDeviceService { get; set; }

        public abstract void LoadContent(ContentManager content);

        public abstract void RenderEffect(ParticleEffect effect);
    }

    /// <summary>
    /// Draws each live particle as a sprite of its emitter's texture, centred on the particle.
    /// </summary>
    public class SpriteBatchRenderer : Renderer
    {
        SpriteBatch spriteBatch;

        public override void LoadContent(ContentManager content)
        {
            spriteBatch = new SpriteBatch(GraphicsDeviceService.GraphicsDevice);
        }

        public override void RenderEffect(ParticleEffect effect)
        {
            foreach (Emitter emitter in effect)
            {
                if (emitter.Particles.Count == 0)
                    continue;
                Texture2D texture = emitter.ParticleTexture;
                Vector2 origin = new Vector2(texture.Width / 2f, texture.Height / 2f);

                spriteBatch.Begin(SpriteSortMode.Deferred, GetBlendState(emitter.BlendMode));
                foreach (Particle particle in emitter.Particles)
                {
                    spriteBatch.Draw(texture, particle.Position, null,
                        new Color(new Vector4(particle.Colour, particle.Opacity)),
                        particle.Rotation, origin, particle.Scale / texture.Width, SpriteEffects.None, 0);
                }
                spriteBatch.End();
            }
        }

        static BlendState GetBlendState(BlendMode blendMode)
        {
            switch (blendMode)
            {
                case BlendMode.Additive: return BlendState.Additive;
                case BlendMode.Alpha: return BlendState.NonPremultiplied;
                default: return BlendState.Opaque;
            }
        }
    }
}
