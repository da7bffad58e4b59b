using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Combat_tanks
{
    /// <summary>
    /// Draws the level as four models, each with its own texture, lit per pixel by a spotlight
    /// placed at the camera and aimed along its view. The level is not moved.
    /// </summary>
    public class Level02 : DrawableGameComponent
    {
        FirstPersonCamera camera;
        Model[] models = new Model[4];
        Texture2D[] colorMaps = new Texture2D[4];
        // ContentManager caches assets by name, so one "blinn_phong" instance serves all four
        // models; Draw sets the color map before drawing each one.
        Effect effect;

        public Level02(Game game, ref FirstPersonCamera camera)
            : this(game, ref camera, "04")
        {
        }

        /// <summary>
        /// Loads the level's four models, Models\Nivel{nivel}_1 to _4.
        /// </summary>
        protected Level02(Game game, ref FirstPersonCamera camera, string nivel)
            : base(game)
        {
            this.camera = camera;
            for (int i = 0; i < models.Length; i++)
                models[i] = game.Content.Load<Model>(@"Models\Nivel" + nivel + "_" + (i + 1));
            colorMaps[0] = game.Content.Load<Texture2D>(@"Textures\region1");
            colorMaps[1] = game.Content.Load<Texture2D>(@"Textures\Canister");
            colorMaps[2] = game.Content.Load<Texture2D>(@"Textures\Textura_azul");
            colorMaps[3] = game.Content.Load<Texture2D>(@"Textures\Textura_madera");
            effect = game.Content.Load<Effect>("blinn_phong");
            foreach (Model model in models)
                foreach (ModelMesh mesh in model.Meshes)
                    foreach (ModelMeshPart part in mesh.MeshParts)
                        part.Effect = effect;
        }

        public override void Draw(GameTime gameTime)
        {
            Matrix heading = Matrix.CreateFromYawPitchRoll(MathHelper.ToRadians(camera.HeadingDegrees), MathHelper.ToRadians(camera.PitchDegrees), 0);

            effect.CurrentTechnique = effect.Techniques["PerPixelSpotLighting"];
            effect.Parameters["globalAmbient"].SetValue(Color.White.ToVector4());
            effect.Parameters["cameraPos"].SetValue(camera.Position);
            // A flashlight: the spot sits at the camera and points where it looks.
            EffectParameterCollection light = effect.Parameters["light"].StructureMembers;
            light["spotInnerCone"].SetValue(MathHelper.ToRadians(10));
            light["spotOuterCone"].SetValue(MathHelper.ToRadians(30));
            light["radius"].SetValue(20000.0f);
            light["dir"].SetValue(Vector3.Normalize(Vector3.Transform(Vector3.Forward, heading)));
            light["pos"].SetValue(camera.Position);
            light["ambient"].SetValue(Color.White.ToVector4());
            light["diffuse"].SetValue(Color.White.ToVector4());
            light["specular"].SetValue(Color.White.ToVector4());
            EffectParameterCollection material = effect.Parameters["material"].StructureMembers;
            material["ambient"].SetValue(new Vector4(0.19225f, 0.19225f, 0.19225f, 1));
            material["diffuse"].SetValue(new Vector4(0.50754f, 0.50754f, 0.50754f, 1));
            material["emissive"].SetValue(Color.Black.ToVector4());
            material["specular"].SetValue(new Vector4(0.508273f, 0.508273f, 0.508273f, 1));
            material["shininess"].SetValue(51.2f);

            for (int i = 0; i < models.Length; i++)
            {
                Matrix[] transforms = new Matrix[models[i].Bones.Count];
                models[i].CopyAbsoluteBoneTransformsTo(transforms);
                effect.Parameters["colorMapTexture"].SetValue(colorMaps[i]);
                foreach (ModelMesh mesh in models[i].Meshes)
                {
                    Matrix world = transforms[mesh.ParentBone.Index];
                    effect.Parameters["worldMatrix"].SetValue(world);
                    effect.Parameters["worldInverseTransposeMatrix"].SetValue(Matrix.Transpose(Matrix.Invert(world)));
                    effect.Parameters["worldViewProjectionMatrix"].SetValue(world * camera.ViewMatrix * camera.ProjectionMatrix);
                    mesh.Draw();
                }
            }
            base.Draw(gameTime);
        }

        // XNA 3.1's GameComponent.Dispose took the component off Game.Components; MonoGame's does not.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Game.Components.Remove(this);
            base.Dispose(disposing);
        }
    }
}
