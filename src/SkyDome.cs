/*
 * Draws a sky sphere that follows the camera and is tinted by the sun angle. LoadContent builds
 * the sphere's positions and triangle indices once. Each Draw recolours the vertices through
 * Colorear only when Theta has changed since the last colouring. It then draws with depth and
 * culling off and puts back the device states it changed. LoadContent must run before the first
 * Draw, since Draw uses the effect, vertices and indices it creates.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Combat_tanks
{
    /// <summary>
    /// A vertex-coloured sphere around the camera, drawn without depth so everything drawn after
    /// it shows in front. Theta is the sun angle in radians: sin(Theta) is the sun's height, above
    /// the horizon a blue day sky, near it a dusk glow, below it night.
    /// </summary>
    public class SkyDome : DrawableGameComponent
    {
        /// <summary>
        /// Must stay inside the camera's far plane (2048).
        /// </summary>
        const float RADIUS = 1000.0f;
        const int RINGS = 8;
        const int SEGMENTS = 16;

        FirstPersonCamera camera;
        BasicEffect effect;
        VertexPositionColor[] vertices;
        short[] indices;
        /// <summary>
        /// NaN compares unequal to every Theta, so the first Draw always colours the vertices.
        /// </summary>
        float coloredTheta = float.NaN;

        public float Theta;

        public SkyDome(Game game, ref FirstPersonCamera camera)
            : base(game)
        {
            this.camera = camera;
        }

        protected override void LoadContent()
        {
            effect = new BasicEffect(GraphicsDevice);
            effect.VertexColorEnabled = true;

            // Rings run from straight down to straight up, each with SEGMENTS + 1 vertices.
            vertices = new VertexPositionColor[(RINGS + 1) * (SEGMENTS + 1)];
            for (int r = 0; r <= RINGS; r++)
            {
                // r = 0 gives -π/2, the bottom pole; r = RINGS gives +π/2, the top pole.
                float latitude = MathHelper.Pi * r / RINGS - MathHelper.PiOver2;
                for (int s = 0; s <= SEGMENTS; s++)
                {
                    // s = SEGMENTS reaches 2π and repeats the s = 0 position, so the seam closes
                    // with its own vertices.
                    float longitude = MathHelper.TwoPi * s / SEGMENTS;
                    vertices[r * (SEGMENTS + 1) + s].Position = RADIUS * new Vector3(
                        (float)(Math.Cos(latitude) * Math.Sin(longitude)),
                        (float)Math.Sin(latitude),
                        (float)(Math.Cos(latitude) * Math.Cos(longitude)));
                }
            }
            // 8 rings × 16 segments × 2 triangles gives 768 indices; the largest vertex index,
            // 152, fits in a short.
            indices = new short[RINGS * SEGMENTS * 6];
            int i = 0;
            for (int r = 0; r < RINGS; r++)
            {
                for (int s = 0; s < SEGMENTS; s++)
                {
                    // a is segment s on ring r, and b is the same segment on the ring above.
                    short a = (short)(r * (SEGMENTS + 1) + s);
                    short b = (short)(a + SEGMENTS + 1);
                    indices[i++] = a;
                    indices[i++] = b;
                    indices[i++] = (short)(a + 1);
                    indices[i++] = (short)(a + 1);
                    indices[i++] = b;
                    indices[i++] = (short)(b + 1);
                }
            }
            base.LoadContent();
        }

        /// <summary>
        /// Colours every vertex from its height on the dome and the sun's height.
        /// </summary>
        void Colorear()
        {
            float sun = (float)Math.Sin(Theta);
            // day is 0.5 with the sun on the horizon (sun 0), 1 once sun reaches 0.125, and 0
            // below -0.125. dusk is 1 at sun 0 and fades to 0 at |sun| 0.25.
            float day = MathHelper.Clamp(sun * 4.0f + 0.5f, 0.0f, 1.0f);
            float dusk = MathHelper.Clamp(1.0f - Math.Abs(sun) * 4.0f, 0.0f, 1.0f);
            Color zenith = Color.Lerp(new Color(4, 6, 20), new Color(40, 90, 200), day);
            Color horizon = Color.Lerp(Color.Lerp(new Color(20, 24, 50), new Color(160, 200, 240), day), new Color(230, 120, 50), dusk * 0.6f);
            // Vertices below the horizon clamp to 0 and take the plain horizon colour.
            for (int v = 0; v < vertices.Length; v++)
                vertices[v].Color = Color.Lerp(horizon, zenith, Math.Max(vertices[v].Position.Y / RADIUS, 0.0f));
            coloredTheta = Theta;
        }

        public override void Draw(GameTime gameTime)
        {
            if (Theta != coloredTheta)
                Colorear();

            DepthStencilState depth = GraphicsDevice.DepthStencilState;
            RasterizerState rasterizer = GraphicsDevice.RasterizerState;
            BlendState blend = GraphicsDevice.BlendState;
            GraphicsDevice.DepthStencilState = DepthStencilState.None;
            // The camera sits inside the sphere, so culling by winding could drop the faces it
            // sees.
            GraphicsDevice.RasterizerState = RasterizerState.CullNone;
            GraphicsDevice.BlendState = BlendState.Opaque;

            // Centring the dome on the camera keeps it RADIUS away in every direction, however far
            // the camera moves.
            effect.World = Matrix.CreateTranslation(camera.Position);
            effect.View = camera.ViewMatrix;
            effect.Projection = camera.ProjectionMatrix;
            foreach (EffectPass pass in effect.CurrentTechnique.Passes)
            {
                pass.Apply();
                GraphicsDevice.DrawUserIndexedPrimitives(PrimitiveType.TriangleList, vertices, 0, vertices.Length, indices, 0, indices.Length / 3);
            }

            // Restored so that components drawn afterwards get back the states that were set
            // before this Draw.
            GraphicsDevice.DepthStencilState = depth;
            GraphicsDevice.RasterizerState = rasterizer;
            GraphicsDevice.BlendState = blend;
            base.Draw(gameTime);
        }
    }
}
