using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Combat_tanks
{
    /// <summary>
    /// Base of the particle effects. Particles are kept as ParticleVertex records, age by game
    /// time in Update and are drawn as camera-facing textured quads with a BasicEffect.
    /// </summary>
    public abstract class ParticleSystem : DrawableGameComponent
    {
        static Random random = new Random();

        ParticleSettings settings = new ParticleSettings();
        ContentManager content;
        BasicEffect effect;
        BlendState blendState;

        List<ParticleVertex> particles = new List<ParticleVertex>();
        VertexPositionColorTexture[] vertices;

        /// <summary>Seconds of game time this system has been updated.</summary>
        float currentTime;

        Matrix world = Matrix.Identity;
        Matrix viewProjection = Matrix.Identity;

        protected ParticleSystem(Game game, ContentManager content)
            : base(game)
        {
            this.content = content;
            InitializeSettings(settings);

            blendState = new BlendState();
            blendState.ColorSourceBlend = settings.SourceBlend;
            blendState.AlphaSourceBlend = settings.SourceBlend;
            blendState.ColorDestinationBlend = settings.DestinationBlend;
            blendState.AlphaDestinationBlend = settings.DestinationBlend;

            vertices = new VertexPositionColorTexture[settings.MaxParticles * 6];
        }

        /// <summary>
        /// Fills in the settings of the derived effect.
        /// </summary>
        protected abstract void InitializeSettings(ParticleSettings settings);

        /// <summary>Number of live particles.</summary>
        public int ParticleCount
        {
            get { return particles.Count; }
        }

        protected override void LoadContent()
        {
            effect = new BasicEffect(GraphicsDevice);
            effect.TextureEnabled = true;
            effect.VertexColorEnabled = true;
            effect.Texture = content.Load<Texture2D>(settings.TextureName);

            base.LoadContent();
        }

        /// <summary>
        /// Sets the matrices the particles are drawn with: the world matrix and the camera's
        /// combined view-projection matrix.
        /// </summary>
        public void SetCamera(Matrix world, Matrix viewProjection)
        {
            this.world = world;
            this.viewProjection = viewProjection;
        }

        /// <summary>
        /// Adds a particle at position, moving with velocity plus a random horizontal and
        /// vertical velocity from the settings. Dropped when MaxParticles are alive.
        /// </summary>
        public void AddParticle(Vector3 position, Vector3 velocity)
        {
            if (particles.Count >= settings.MaxParticles)
                return;

            float horizontalVelocity = MathHelper.Lerp(settings.MinHorizontalVelocity,
                                                       settings.MaxHorizontalVelocity,
                                                       (float)random.NextDouble());
            double horizontalAngle = random.NextDouble() * MathHelper.TwoPi;

            velocity.X += horizontalVelocity * (float)Math.Cos(horizontalAngle);
            velocity.Z += horizontalVelocity * (float)Math.Sin(horizontalAngle);
            velocity.Y += MathHelper.Lerp(settings.MinVerticalVelocity,
                                          settings.MaxVerticalVelocity,
                                          (float)random.NextDouble());

            ParticleVertex particle;
            particle.Position = position;
            particle.Velocity = velocity;
            particle.Random = new Color((byte)random.Next(256), (byte)random.Next(256),
                                        (byte)random.Next(256), (byte)random.Next(256));
            particle.Time = currentTime;

            particles.Add(particle);
        }

        /// <summary>
        /// Age of a particle as a fraction of its life: 0 when born, 1 when it retires.
        /// </summary>
        float NormalizedAge(ParticleVertex particle)
        {
            float age = currentTime - particle.Time;
            return age / (float)settings.Duration.TotalSeconds *
                   (1 + settings.DurationRandomness * particle.Random.R / 255f);
        }

        public override void Update(GameTime gameTime)
        {
            currentTime += (float)gameTime.ElapsedGameTime.TotalSeconds;

            particles.RemoveAll(particle => NormalizedAge(particle) >= 1);

            base.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            if (particles.Count == 0)
                return;

            // For a view-projection matrix the first two columns point along the camera's right
            // and up vectors (scaled by the projection), so the quads face the camera.
            Vector3 right = Vector3.Normalize(new Vector3(viewProjection.M11, viewProjection.M21, viewProjection.M31));
            Vector3 up = Vector3.Normalize(new Vector3(viewProjection.M12, viewProjection.M22, viewProjection.M32));

            int n = 0;
            foreach (ParticleVertex particle in particles)
            {
                float age = currentTime - particle.Time;
                float normalizedAge = NormalizedAge(particle);

                Vector3 center = particle.Position + particle.Velocity * age +
                                 settings.Gravity * (0.5f * age * age);

                float sizeRandom = particle.Random.G / 255f;
                float startSize = MathHelper.Lerp(settings.MinStartSize, settings.MaxStartSize, sizeRandom);
                float endSize = MathHelper.Lerp(settings.MinEndSize, settings.MaxEndSize, sizeRandom);
                float half = MathHelper.Lerp(startSize, endSize, normalizedAge) / 2;

                Color color = Color.Lerp(settings.MinColor, settings.MaxColor, particle.Random.B / 255f);
                color.A = (byte)(color.A * (1 - normalizedAge));

                Vector3 topLeft = center + (up - right) * half;
                Vector3 topRight = center + (up + right) * half;
                Vector3 bottomRight = center + (right - up) * half;
                Vector3 bottomLeft = center - (up + right) * half;

                vertices[n++] = new VertexPositionColorTexture(topLeft, color, new Vector2(0, 0));
                vertices[n++] = new VertexPositionColorTexture(topRight, color, new Vector2(1, 0));
                vertices[n++] = new VertexPositionColorTexture(bottomRight, color, new Vector2(1, 1));
                vertices[n++] = new VertexPositionColorTexture(topLeft, color, new Vector2(0, 0));
                vertices[n++] = new VertexPositionColorTexture(bottomRight, color, new Vector2(1, 1));
                vertices[n++] = new VertexPositionColorTexture(bottomLeft, color, new Vector2(0, 1));
            }

            GraphicsDevice device = GraphicsDevice;
            device.BlendState = blendState;
            device.DepthStencilState = DepthStencilState.DepthRead;
            device.RasterizerState = RasterizerState.CullNone;
            device.SamplerStates[0] = SamplerState.LinearClamp;

            effect.World = world;
            effect.View = viewProjection;
            effect.Projection = Matrix.Identity;

            foreach (EffectPass pass in effect.CurrentTechnique.Passes)
            {
                pass.Apply();
                device.DrawUserPrimitives(PrimitiveType.TriangleList, vertices, 0, particles.Count * 2);
            }

            // Put back the defaults the rest of the game draws with.
            device.BlendState = BlendState.Opaque;
            device.DepthStencilState = DepthStencilState.Default;
            device.RasterizerState = RasterizerState.CullCounterClockwise;
            device.SamplerStates[0] = SamplerState.LinearWrap;

            base.Draw(gameTime);
        }
    }
}
