/*
 * Renders a static level made of four models. Each model has its own texture, and all of them are
 * lit by one per-pixel spot light that sits at the camera and points where the camera looks. The
 * constructor loads the models, the textures and one shader asset, then puts that shader onto
 * every mesh part. Each frame, Draw fills the shader's world, camera, light and material
 * parameters for every mesh and draws the four models in turn. The camera is read on every Draw,
 * and GetViewDirection turns its heading and pitch into the light direction.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Combat_tanks
{
    /// <summary>
    /// This is a game component that implements IUpdateable.
    /// </summary>
    public class Level05 : Microsoft.Xna.Framework.DrawableGameComponent
    {
        private Model _model1;
        /// <summary>
        /// Shared camera; its view, projection, position, heading and pitch are read on every Draw
        /// to place both the geometry and the spot light.
        /// </summary>
        private FirstPersonCamera camera;
        private Effect _effect;

	    private Texture2D colorMap1;

        private Model _model2;
        private Texture2D colorMap2;
        private Effect _effect1;

        private Model _model3;
        private Texture2D colorMap3;
        private Effect _effect2;

        private Model _model4;
        private Texture2D colorMap4;
        private Effect _effect3;

        private GraphicsDevice graficos;

        /// <summary>
        /// Loads all content as soon as the component is built, so game.Content must already be
        /// usable when this runs.
        /// </summary>
        public Level05(Microsoft.Xna.Framework.Game game, ref FirstPersonCamera camera)
            : base(game)
        {
            this.camera = camera;
            _model1 = game.Content.Load<Model>(@"Models\Nivel07_1");
            _model2 = game.Content.Load<Model>(@"Models\Nivel07_2");
            _model3 = game.Content.Load<Model>(@"Models\Nivel07_3");
            _model4 = game.Content.Load<Model>(@"Models\Nivel07_4");
            colorMap1 = game.Content.Load<Texture2D>(@"Textures\region1"); 
            colorMap2 = game.Content.Load<Texture2D>(@"Textures\Textura_pared");
            colorMap3 = game.Content.Load<Texture2D>(@"Textures\Textura_pared1");
            colorMap4 = game.Content.Load<Texture2D>(@"Textures\Textura_madera");
            // ContentManager hands back its cached instance when an asset name is loaded again, so
            // these four fields point at one Effect. Each draw loop therefore sets every
            // parameter, the texture included, before its meshes draw.
            _effect = game.Content.Load<Effect>("blinn_phong");
            _effect1 = game.Content.Load<Effect>("blinn_phong");
            _effect2 = game.Content.Load<Effect>("blinn_phong");
            _effect3 = game.Content.Load<Effect>("blinn_phong");
            // Replaces each mesh part's effect with the custom shader. Draw sets parameters by
            // name on these fields and relies on this assignment having been made.
            foreach (ModelMesh mesh in _model1.Meshes)
                foreach (ModelMeshPart part in mesh.MeshParts)
                    part.Effect = _effect;
            foreach (ModelMesh mesh in _model2.Meshes)
                foreach (ModelMeshPart part in mesh.MeshParts)
                    part.Effect = _effect1;
            foreach (ModelMesh mesh in _model3.Meshes)
                foreach (ModelMeshPart part in mesh.MeshParts)
                    part.Effect = _effect2;
            foreach (ModelMesh mesh in _model4.Meshes)
                foreach (ModelMeshPart part in mesh.MeshParts)
                    part.Effect = _effect3;

            
        }

        /// <summary>
        /// Allows the game component to perform any initialization it needs to before starting
        /// to run.  This is where it can query for any required services and load content.
        /// </summary>
        public override void Initialize()
        {
                // No extra setup; all loading already happened in the constructor.
                base.Initialize();
        }

        /// <summary>
        /// Allows the game component to update itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        public override void Update(GameTime gameTime)
        {
            // The level has no per-frame state, so only the base update runs and all the work
            // happens in Draw.
            base.Update(gameTime);
        }

        /// <summary>
        /// Draws the four models in a fixed order. For each one it takes the absolute bone
        /// transforms, resets the light and material values, fills the shader parameters for every
        /// mesh and then draws that mesh.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // Zero translation and zero angle make CreateRotationY and CreateTranslation identity
            // matrices, so each mesh's world matrix equals its absolute bone transform. Changing
            // these two values moves or turns every model at once.
            Vector3 translation = new Vector3(0, 0, 0);
            float angle = 0;
            // The array must hold one matrix per bone, because CopyAbsoluteBoneTransformsTo writes
            // each bone's transform, combined with its parents, at that bone's index.
            Matrix[] transforms = new Matrix[_model1.Bones.Count];
            _model1.CopyAbsoluteBoneTransformsTo(transforms);
            Color globalAmbient, lightAmbient, lightDiffuse, lightSpecular;
            // Color.White as a vector is (1,1,1,1), so scene ambient is full white.
            globalAmbient = new Color(Color.White.ToVector4());
            lightAmbient = Color.White;
            lightDiffuse = Color.White;
            lightSpecular = Color.White;

            //Material Settings
            Color matAmbient, matDiffuse, matEmissive, matSpecular;
            // Shared material for all four models: grey ambient, diffuse and specular with alpha
            // 1, no emission, and a shininess exponent of 51.2 that sets how tight the specular
            // highlight is.
            float matShininess = 0;
            matAmbient = new Color(new Vector4(0.19225f, 0.19225f, 0.19225f, 1.0f));
            matDiffuse = new Color(new Vector4(0.50754f, 0.50754f, 0.50754f, 1.0f));
            matEmissive = Color.Black;
            matSpecular = new Color(new Vector4(0.508273f, 0.508273f, 0.508273f, 1.0f));
            matShininess = 51.2f ;

            // Cone angles are given in degrees and passed to the shader in radians: 10° becomes
            // about 0.1745 and 30° about 0.5236.
            float spotInnerCone = MathHelper.ToRadians(10.0f);
            float spotOuterCone = MathHelper.ToRadians(30.0f);
            // A radius of 20000 world units keeps the light reaching far across the level.
            float lightRadius = 20000.0f;




            //Draw Model1 
            foreach (ModelMesh mesh in _model1.Meshes)
            {
                // Runs once per effect on the mesh. Each pass writes the same values onto _effect,
                // which the constructor assigned to every part of this model.
                foreach (Effect effect in mesh.Effects)
                {
                    // The technique name must exist in the shader. Parameters and techniques
                    // looked up by a missing name return null, and the SetValue calls that follow
                    // then throw.
                    _effect.CurrentTechnique = _effect.Techniques["PerPixelSpotLighting"];
                    Matrix localWorld = transforms[mesh.ParentBone.Index] * Matrix.CreateRotationY(angle) *
                        Matrix.CreateTranslation(translation);
                    // Normals are transformed by the inverse transpose so they stay perpendicular
                    // to surfaces under non-uniform scale. The matrix must be invertible.
                    Matrix worldInverseTransposeMatrix = Matrix.Transpose(Matrix.Invert(localWorld));
                    _effect.Parameters["worldMatrix"].SetValue(localWorld);
                    // XNA uses row vectors, so the order is world, then view, then projection.
                    _effect.Parameters["worldViewProjectionMatrix"].SetValue(localWorld *
                    camera.ViewMatrix * camera.ProjectionMatrix);
                    _effect.Parameters["worldInverseTransposeMatrix"].SetValue(worldInverseTransposeMatrix);
                    _effect.Parameters["globalAmbient"].SetValue(globalAmbient.ToVector4());
                    _effect.Parameters["cameraPos"].SetValue(camera.Position);
                    _effect.Parameters["light"].StructureMembers["spotInnerCone"].SetValue(spotInnerCone);
                    _effect.Parameters["light"].StructureMembers["spotOuterCone"].SetValue(spotOuterCone);
                    _effect.Parameters["light"].StructureMembers["radius"].SetValue(lightRadius);
                    // The light points along the camera's view and starts at the camera's
                    // position, so the spot moves with the player.
                    _effect.Parameters["light"].StructureMembers["dir"].SetValue(GetViewDirection());
                    _effect.Parameters["light"].StructureMembers["pos"].SetValue(camera.Position);
                    _effect.Parameters["light"].StructureMembers["ambient"].SetValue(lightAmbient.ToVector4());
                    _effect.Parameters["light"].StructureMembers["diffuse"].SetValue(lightDiffuse.ToVector4());
                    _effect.Parameters["light"].StructureMembers["specular"].SetValue(lightSpecular.ToVector4());
                    _effect.Parameters["material"].StructureMembers["ambient"].SetValue(matAmbient.ToVector4());
                    _effect.Parameters["material"].StructureMembers["diffuse"].SetValue(matDiffuse.ToVector4());
                    _effect.Parameters["material"].StructureMembers["emissive"].SetValue(matEmissive.ToVector4());
                    _effect.Parameters["material"].StructureMembers["specular"].SetValue(matSpecular.ToVector4());
                    _effect.Parameters["material"].StructureMembers["shininess"].SetValue(matShininess);
                    // Only the texture differs between the four models; everything else set here
                    // is identical.
                    _effect.Parameters["colorMapTexture"].SetValue(colorMap1);

                }
                mesh.Draw();
                // Pushes the values set above to the shader so that the following Draw renders
                // with the current matrices and texture.
                _effect.CommitChanges();

                mesh.Draw();
                
            }

            // piso 2
            Matrix[] transforms2 = new Matrix[_model2.Bones.Count];
            _model2.CopyAbsoluteBoneTransformsTo(transforms2);
            lightAmbient = Color.White;
            lightDiffuse = Color.White;
            lightSpecular = Color.White;
            globalAmbient = new Color(Color.White.ToVector4());

            matAmbient = new Color(new Vector4(0.19225f, 0.19225f, 0.19225f, 1.0f));
            matDiffuse = new Color(new Vector4(0.50754f, 0.50754f, 0.50754f, 1.0f));
            matEmissive = Color.Black;
            matSpecular = new Color(new Vector4(0.508273f, 0.508273f, 0.508273f, 1.0f));
            matShininess = 51.2f;

            spotInnerCone = MathHelper.ToRadians(10.0f);
            spotOuterCone = MathHelper.ToRadians(30.0f);
            lightRadius = 20000.0f;

            foreach (ModelMesh mesh in _model2.Meshes)
            {
                foreach (Effect effect in mesh.Effects)
                {
                    // _effect1 is the same cached Effect instance as _effect, so every parameter
                    // has to be set again here, or this model would keep the first model's
                    // texture.
                    _effect1.CurrentTechnique = _effect1.Techniques["PerPixelSpotLighting"];
                    Matrix localWorld = transforms2[mesh.ParentBone.Index] * Matrix.CreateRotationY(angle) *
                        Matrix.CreateTranslation(translation);
                   
                    Matrix worldInverseTransposeMatrix = Matrix.Transpose(Matrix.Invert(localWorld));
                    _effect1.Parameters["worldMatrix"].SetValue(localWorld);
                    _effect1.Parameters["worldViewProjectionMatrix"].SetValue(localWorld *
                        camera.ViewMatrix * camera.ProjectionMatrix);
                    _effect1.Parameters["worldInverseTransposeMatrix"].SetValue(worldInverseTransposeMatrix);
                    _effect1.Parameters["globalAmbient"].SetValue(globalAmbient.ToVector4());
                    _effect1.Parameters["cameraPos"].SetValue(camera.Position);
                    _effect1.Parameters["light"].StructureMembers["spotInnerCone"].SetValue(spotInnerCone);
                    _effect1.Parameters["light"].StructureMembers["spotOuterCone"].SetValue(spotOuterCone);
                    _effect1.Parameters["light"].StructureMembers["radius"].SetValue(lightRadius);
                    _effect1.Parameters["light"].StructureMembers["dir"].SetValue(GetViewDirection());
                    _effect1.Parameters["light"].StructureMembers["pos"].SetValue(camera.Position);
                    _effect1.Parameters["light"].StructureMembers["ambient"].SetValue(lightAmbient.ToVector4());
                    _effect1.Parameters["light"].StructureMembers["diffuse"].SetValue(lightDiffuse.ToVector4());
                    _effect1.Parameters["light"].StructureMembers["specular"].SetValue(lightSpecular.ToVector4());
                    _effect1.Parameters["material"].StructureMembers["ambient"].SetValue(matAmbient.ToVector4());
                    _effect1.Parameters["material"].StructureMembers["diffuse"].SetValue(matDiffuse.ToVector4());
                    _effect1.Parameters["material"].StructureMembers["emissive"].SetValue(matEmissive.ToVector4());
                    _effect1.Parameters["material"].StructureMembers["specular"].SetValue(matSpecular.ToVector4());
                    _effect1.Parameters["material"].StructureMembers["shininess"].SetValue(matShininess);
                    // Per-model texture.
                    _effect1.Parameters["colorMapTexture"].SetValue(colorMap2);

                }
                mesh.Draw();
                _effect1.CommitChanges();

                mesh.Draw();
            }

            // piso 3
            Matrix[] transforms3 = new Matrix[_model3.Bones.Count];
            _model3.CopyAbsoluteBoneTransformsTo(transforms3);
            lightAmbient = Color.White;
            lightDiffuse = Color.White;
            lightSpecular = Color.White;
            globalAmbient = new Color(Color.White.ToVector4());

            matAmbient = new Color(new Vector4(0.19225f, 0.19225f, 0.19225f, 1.0f));
            matDiffuse = new Color(new Vector4(0.50754f, 0.50754f, 0.50754f, 1.0f));
            matEmissive = Color.Black;
            matSpecular = new Color(new Vector4(0.508273f, 0.508273f, 0.508273f, 1.0f));
            matShininess = 51.2f;

            spotInnerCone = MathHelper.ToRadians(10.0f);
            spotOuterCone = MathHelper.ToRadians(30.0f);
            lightRadius = 20000.0f;


            foreach (ModelMesh mesh in _model3.Meshes)
            {
                foreach (Effect effect in mesh.Effects)
                {
                    _effect2.CurrentTechnique = _effect2.Techniques["PerPixelSpotLighting"];
                    Matrix localWorld = transforms3[mesh.ParentBone.Index] * Matrix.CreateRotationY(angle) *
                        Matrix.CreateTranslation(translation);
                    Matrix worldInverseTransposeMatrix = Matrix.Transpose(Matrix.Invert(localWorld));
                    _effect2.Parameters["worldMatrix"].SetValue(localWorld);
                    _effect2.Parameters["worldViewProjectionMatrix"].SetValue(localWorld *
                        camera.ViewMatrix * camera.ProjectionMatrix);
                    _effect2.Parameters["worldInverseTransposeMatrix"].SetValue(worldInverseTransposeMatrix);
                    _effect2.Parameters["globalAmbient"].SetValue(globalAmbient.ToVector4());
                    _effect2.Parameters["cameraPos"].SetValue(camera.Position);
                    _effect2.Parameters["light"].StructureMembers["spotInnerCone"].SetValue(spotInnerCone);
                    _effect2.Parameters["light"].StructureMembers["spotOuterCone"].SetValue(spotOuterCone);
                    _effect2.Parameters["light"].StructureMembers["radius"].SetValue(lightRadius);
                    _effect2.Parameters["light"].StructureMembers["dir"].SetValue(GetViewDirection());
                    _effect2.Parameters["light"].StructureMembers["pos"].SetValue(camera.Position);
                    _effect2.Parameters["light"].StructureMembers["ambient"].SetValue(lightAmbient.ToVector4());
                    _effect2.Parameters["light"].StructureMembers["diffuse"].SetValue(lightDiffuse.ToVector4());
                    _effect2.Parameters["light"].StructureMembers["specular"].SetValue(lightSpecular.ToVector4());
                    _effect2.Parameters["material"].StructureMembers["ambient"].SetValue(matAmbient.ToVector4());
                    _effect2.Parameters["material"].StructureMembers["diffuse"].SetValue(matDiffuse.ToVector4());
                    _effect2.Parameters["material"].StructureMembers["emissive"].SetValue(matEmissive.ToVector4());
                    _effect2.Parameters["material"].StructureMembers["specular"].SetValue(matSpecular.ToVector4());
                    _effect2.Parameters["material"].StructureMembers["shininess"].SetValue(matShininess);
                    // Per-model texture.
                    _effect2.Parameters["colorMapTexture"].SetValue(colorMap3);

                }
                mesh.Draw();
                _effect2.CommitChanges();

                mesh.Draw();
            }

            //piso 4
            Matrix[] transforms4 = new Matrix[_model4.Bones.Count];
            _model4.CopyAbsoluteBoneTransformsTo(transforms4);
            lightAmbient = Color.White;
            lightDiffuse = Color.White;
            lightSpecular = Color.White;
            globalAmbient = new Color(Color.White.ToVector4());

            matAmbient = new Color(new Vector4(0.19225f, 0.19225f, 0.19225f, 1.0f));
            matDiffuse = new Color(new Vector4(0.50754f, 0.50754f, 0.50754f, 1.0f));
            matEmissive = Color.Black;
            matSpecular = new Color(new Vector4(0.508273f, 0.508273f, 0.508273f, 1.0f));
            matShininess = 51.2f;

            spotInnerCone = MathHelper.ToRadians(10.0f);
            spotOuterCone = MathHelper.ToRadians(30.0f);
            lightRadius = 20000.0f;

            foreach (ModelMesh mesh in _model4.Meshes)
            {
                foreach (Effect effect in mesh.Effects)
                {
                    _effect3.CurrentTechnique = _effect3.Techniques["PerPixelSpotLighting"];
                    Matrix localWorld = transforms4[mesh.ParentBone.Index] * Matrix.CreateRotationY(angle) *
                        Matrix.CreateTranslation(translation);
                  
                    Matrix worldInverseTransposeMatrix = Matrix.Transpose(Matrix.Invert(localWorld));
                    _effect3.Parameters["worldMatrix"].SetValue(localWorld);
                    _effect3.Parameters["worldViewProjectionMatrix"].SetValue(localWorld *
                        camera.ViewMatrix * camera.ProjectionMatrix);
                    _effect3.Parameters["worldInverseTransposeMatrix"].SetValue(worldInverseTransposeMatrix);
                    _effect3.Parameters["globalAmbient"].SetValue(globalAmbient.ToVector4());
                    _effect3.Parameters["cameraPos"].SetValue(camera.Position);
                    _effect3.Parameters["light"].StructureMembers["spotInnerCone"].SetValue(spotInnerCone);
                    _effect3.Parameters["light"].StructureMembers["spotOuterCone"].SetValue(spotOuterCone);
                    _effect3.Parameters["light"].StructureMembers["radius"].SetValue(lightRadius);
                    _effect3.Parameters["light"].StructureMembers["dir"].SetValue(GetViewDirection());
                    _effect3.Parameters["light"].StructureMembers["pos"].SetValue(camera.Position);
                    _effect3.Parameters["light"].StructureMembers["ambient"].SetValue(lightAmbient.ToVector4());
                    _effect3.Parameters["light"].StructureMembers["diffuse"].SetValue(lightDiffuse.ToVector4());
                    _effect3.Parameters["light"].StructureMembers["specular"].SetValue(lightSpecular.ToVector4());
                    _effect3.Parameters["material"].StructureMembers["ambient"].SetValue(matAmbient.ToVector4());
                    _effect3.Parameters["material"].StructureMembers["diffuse"].SetValue(matDiffuse.ToVector4());
                    _effect3.Parameters["material"].StructureMembers["emissive"].SetValue(matEmissive.ToVector4());
                    _effect3.Parameters["material"].StructureMembers["specular"].SetValue(matSpecular.ToVector4());
                    _effect3.Parameters["material"].StructureMembers["shininess"].SetValue(matShininess);
                    // Per-model texture.
                    _effect3.Parameters["colorMapTexture"].SetValue(colorMap4);

                }
                mesh.Draw();
                _effect3.CommitChanges();

                mesh.Draw();
            }
            
            // Draws any child components after the level geometry.
            base.Draw(gameTime);
        }

        /// <summary>
        /// Builds a unit direction from the camera's heading (yaw) and pitch, both converted from
        /// degrees to radians. For example, heading 90° and pitch 0° rotate Vector3.Forward
        /// (0,0,-1) about Y to (-1,0,0).
        /// </summary>
        private Vector3 GetViewDirection()
        {
            Matrix headRotation = Matrix.CreateFromYawPitchRoll(
          camera.HeadingDegrees * (float)Math.PI / 180f,
          camera.PitchDegrees * (float)Math.PI / 180f,
          0);
            // move along -Z, which is forward in our model
            // guaranteed to have length of 1.0
            return Vector3.Normalize(Vector3.Transform(Vector3.Forward, headRotation)) * 1.0f;
        }

        // XNA 3.1's GameComponent.Dispose took the component off Game.Components; MonoGame's does not.
        protected override void Dispose(bool disposing)
        {
            // disposing is true only on an explicit Dispose call. Removing the component then
            // stops the game from calling its Update and Draw.
            if (disposing)
                Game.Components.Remove(this);
            base.Dispose(disposing);
        }
    }
}
