/*
 * Loads four level models, their textures and a lighting effect, and draws them each frame under
 * one spot light while they turn about the vertical axis. The constructor loads all content and
 * points every mesh part of each model at that model's effect. Draw then goes model by model: it
 * copies bone transforms, builds the world and normal matrices, fills the effect's camera, light,
 * material and texture parameters, and draws each mesh. The camera passed to the constructor is
 * read again on every Draw for its view, projection and position. When disposed, the component
 * also takes itself off the game's component list.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Combat_tanks
{
    /// <summary>
    /// A drawable game component, so the game calls Update and Draw on it once it is in
    /// Game.Components. It holds four model, texture and effect triples that differ only in which
    /// mesh and texture they use.
    /// </summary>
    public class Level01 : Microsoft.Xna.Framework.DrawableGameComponent
    {
        /// <summary>
        /// Each numbered model is paired with one texture and one effect: _model1 with colorMap1
        /// and _effect, _model2 with colorMap2 and _effect1, and so on. Draw keeps these pairings
        /// fixed.
        /// </summary>
        private Model _model1;
        private FirstPersonCamera camera;
        private Effect _effect;
        private Texture2D colorMap1;

        /// <summary>
        /// The second triple is drawn with the same lighting and material values as the first, only
        /// with a different mesh and texture.
        /// </summary>
        private Model _model2;
        private Texture2D colorMap2;
        private Effect _effect1;

        /// <summary>
        /// The third triple follows the same pattern and uses colorMap3.
        /// </summary>
        private Model _model3;
        private Texture2D colorMap3;
        private Effect _effect2;

        /// <summary>
        /// The fourth triple is drawn last in Draw and uses colorMap4.
        /// </summary>
        private Model _model4;
        private Texture2D colorMap4;
        private Effect _effect3;
        private GraphicsDevice graficos;

        /// <summary>
        /// All content loads here rather than in a LoadContent override, so constructing the
        /// component needs game.Content to be ready. Asset paths are relative to the content root.
        /// </summary>
        public Level01(Game game, ref FirstPersonCamera camera)
            : base(game)
        {

           
            // This is the spot light's world position, and Draw passes it unchanged to every
            // model. Draw points the light straight down from here.
            lightposition = new Vector3(2000.0f, 500f, -8000f);

            this.camera = camera;
            _model1 = game.Content.Load<Model>(@"Models\Nivel00_1");
            _model2 = game.Content.Load<Model>(@"Models\Nivel00_2");
            _model3 = game.Content.Load<Model>(@"Models\Nivel00_3");
            _model4 = game.Content.Load<Model>(@"Models\Nivel00_4");
            colorMap1 = game.Content.Load<Texture2D>(@"Textures\region1");
            colorMap2 = game.Content.Load<Texture2D>(@"Textures\Canister");
            colorMap3 = game.Content.Load<Texture2D>(@"Textures\Textura_azul");
            colorMap4 = game.Content.Load<Texture2D>(@"Textures\Textura_madera");
            // ContentManager caches by asset name, so these four loads of the same asset return
            // one shared Effect instance. Each model's block in Draw sets every parameter again
            // before drawing, so what a mesh is drawn with is whatever that block wrote.
            _effect = game.Content.Load<Effect>(@"blinn_phong");
            _effect1 = game.Content.Load<Effect>(@"blinn_phong");
            _effect2 = game.Content.Load<Effect>(@"blinn_phong");
            _effect3 = game.Content.Load<Effect>(@"blinn_phong");
            // Every part of every mesh gets the model's effect. Without this, mesh.Draw in Draw
            // would use the effects stored in the model file instead of the lighting parameters
            // set there.
            foreach (ModelMesh mesh in _model1.Meshes)
            {
                foreach (ModelMeshPart part in mesh.MeshParts)
                {
                    part.Effect = _effect;
                }
            }

            foreach (ModelMesh mesh in _model2.Meshes)
            {
                foreach (ModelMeshPart part in mesh.MeshParts)
                {
                    part.Effect = _effect1;
                }
            }

            foreach (ModelMesh mesh in _model3.Meshes)
            {
                foreach (ModelMeshPart part in mesh.MeshParts)
                {
                    part.Effect = _effect2;
                }
            }

            foreach (ModelMesh mesh in _model4.Meshes)
            {
                foreach (ModelMeshPart part in mesh.MeshParts)
                {
                    part.Effect = _effect3;
                }
            }

        }

        /// <summary>
        /// Set once in the constructor and only read in Draw.
        /// </summary>
        private Vector3 lightposition;

        public override void Initialize()
        {
            base.Initialize();
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
        }

        /// <summary>
        /// Each model gets the same steps: copy the bone transforms, reset the lighting and
        /// material values, then for each mesh fill the effect and draw. Because the effect may be
        /// shared, each model's values have to be written before that model's meshes are drawn.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            Vector3 center = new Vector3(0, 0, 0);
            // Total game time in seconds, which Draw uses as the rotation angle in radians. For
            // example, after 3.1416 s the models have turned half a revolution, and a full turn
            // takes about 6.28 s.
            float time = (float)gameTime.TotalGameTime.TotalMilliseconds / 1000.0f;

            //---------- Draw Model 1
            Matrix[] absoluteTransforms =
                new Matrix[_model1.Bones.Count];
            // Each bone's absolute transform is copied so every mesh can be placed by its parent
            // bone's index. The array is sized to the bone count so that any bone index fits.
            _model1.CopyAbsoluteBoneTransformsTo(
                absoluteTransforms);

            // The light's ambient, diffuse and specular colours and the global ambient are all
            // white, so the material colours alone set each channel's strength.
            Color ambientColor = Color.White;
            Color diffuseColor = Color.White;
            Color specularColor = Color.White;
            Color globalAmbientColor =
                new Color(Color.White.ToVector4());
            // The material ambient, diffuse and specular are equal grey values on all three
            // channels with alpha 1. The emissive colour is black, so the surface adds no light of
            // its own.
            Color materialAmbient =
                new Color(
                    new Vector4(0.19225f, 0.19225f, 0.19225f, 1.0f));
            Color materialDiffuse =
                new Color(
                    new Vector4(0.50754f, 0.50754f, 0.50754f, 1.0f));
            Color materialEmissive = Color.Black;
            Color materialSpecular =
                new Color(new Vector4(
                    0.508273f, 0.508273f, 0.508273f, 1.0f));
            // Passed to the shader as the material's shininess exponent.
            float shininess = 51.2f;

            // The cone angles are given in degrees and converted to radians: 200° becomes about
            // 3.491 rad and 450° about 7.854 rad. The radius is in world units.
            float _spotInnerCone = MathHelper.ToRadians(200.0f);
            float _spotOuterCone = MathHelper.ToRadians(450.0f);
            float _radius = 20000.0f;



            // Model 1 is drawn here, one mesh at a time, with _effect and colorMap1.
            foreach (ModelMesh mesh in _model1.Meshes)
            {
                // The inner loop runs once per entry in mesh.Effects, and each pass writes the
                // same values into _effect. The constructor assigned _effect to every part of this
                // model.
                foreach (Effect effect in mesh.Effects)
                {
                    // The technique is chosen by name, so the effect asset must define a technique
                    // called PerPixelSpotLighting or the lookup fails.
                    _effect.CurrentTechnique =
                       _effect.Techniques["PerPixelSpotLighting"];

                    // The world matrix is the bone transform, then a turn about Y by time, then a
                    // move to center. Since center is the origin, the translation adds nothing,
                    // and every mesh turns about the world origin after its bone placement.
                    Matrix world =
                     absoluteTransforms[mesh.ParentBone.Index] *
                      Matrix.CreateRotationY(
                        time) *
                     Matrix.CreateTranslation(
                       center);
                    // The inverse transpose of the world matrix is handed to the shader for
                    // transforming normals. Matrix.Invert needs a world matrix that can be
                    // inverted, so a zero-scale bone would break this step.
                    Matrix worldInverseTransposeMatrix =
                      Matrix.Transpose(Matrix.Invert(world));
                    _effect.Parameters["worldMatrix"].SetValue(world);
                    // The combined matrix multiplies world by view by projection, in row-vector
                    // order. It is rebuilt on every pass, so camera movement takes effect on the
                    // next frame.
                    _effect.Parameters["worldViewProjectionMatrix"
                      ].SetValue(world *
                      camera.ViewMatrix *
                      camera.ProjectionMatrix);
                    _effect.Parameters["worldInverseTransposeMatrix"
                      ].SetValue(worldInverseTransposeMatrix);
                    _effect.Parameters["globalAmbient"
                      ].SetValue(
                        globalAmbientColor.ToVector4());
                    // The camera position is passed to the shader, which needs it for the specular
                    // term.
                    _effect.Parameters["cameraPos"
                      ].SetValue(camera.Position);
                    // These fill the members of the shader's light and material structs by name.
                    // Each name must match a member of that struct in the effect, or the lookup
                    // fails.
                    _effect.Parameters["light"].StructureMembers["spotInnerCone"].SetValue(_spotInnerCone);
                    _effect.Parameters["light"].StructureMembers["spotOuterCone"].SetValue(_spotOuterCone);
                    _effect.Parameters["light"].StructureMembers["radius"].SetValue(_radius);
                    // Vector3.Down is (0, -1, 0), so the spot light shines straight down from
                    // lightposition.
                    _effect.Parameters["light"].StructureMembers["dir"].SetValue(Vector3.Down);
                    _effect.Parameters["light"].StructureMembers["pos"].SetValue(lightposition);
                    _effect.Parameters["light"].StructureMembers["ambient"].SetValue(ambientColor.ToVector4());
                    _effect.Parameters["light"].StructureMembers["diffuse"].SetValue(diffuseColor.ToVector4());
                    _effect.Parameters["light"].StructureMembers["specular"].SetValue(specularColor.ToVector4());
                    _effect.Parameters["material"].StructureMembers["ambient"].SetValue(materialAmbient.ToVector4());
                    _effect.Parameters["material"].StructureMembers["diffuse"].SetValue(materialDiffuse.ToVector4());
                    _effect.Parameters["material"].StructureMembers["emissive"].SetValue(materialEmissive.ToVector4());
                    _effect.Parameters["material"].StructureMembers["specular"].SetValue(materialSpecular.ToVector4());
                    _effect.Parameters["material"].StructureMembers["shininess"].SetValue(shininess);
                    // The texture parameter is set last. Because the effect may be shared, this is
                    // the step that makes model 1 show colorMap1.
                    _effect.Parameters["colorMapTexture"].SetValue(colorMap1);
                    
                }

                // The mesh is drawn, the effect's changes are committed, and the mesh is drawn
                // again. Each mesh is therefore submitted twice per frame.
                mesh.Draw();
                _effect.CommitChanges();
                
                mesh.Draw();
            }

            //---------- Draw Model 2
            Matrix[] absoluteTransforms1 =
                new Matrix[_model2.Bones.Count];
            _model2.CopyAbsoluteBoneTransformsTo(
                absoluteTransforms1);

                // Every lighting and material value is reset to the same numbers used for model 1
                // before model 2 is drawn.
                ambientColor = Color.White;
                diffuseColor = Color.White;
                specularColor = Color.White;
             globalAmbientColor =
                new Color(Color.White.ToVector4());
             materialAmbient =
                new Color(
                    new Vector4(0.19225f, 0.19225f, 0.19225f, 1.0f));
             materialDiffuse =
                new Color(
                    new Vector4(0.50754f, 0.50754f, 0.50754f, 1.0f));
            materialEmissive = Color.Black;
             materialSpecular =
                new Color(new Vector4(
                    0.508273f, 0.508273f, 0.508273f, 1.0f));
                shininess = 51.2f;

                _spotInnerCone = MathHelper.ToRadians(200.0f);
                _spotOuterCone = MathHelper.ToRadians(450.0f);
                _radius = 20000.0f;

            // Model 2 goes through the same per-mesh steps as model 1, using _effect1, its own
            // bone array and colorMap2.
            foreach (ModelMesh mesh in _model2.Meshes)
            {
                foreach (Effect effect in mesh.Effects)
                {
                    // Because _effect1 may be the same instance as _effect, setting the technique
                    // and parameters here overwrites what model 1 wrote. This happens after model
                    // 1's meshes have already been drawn.
                    _effect1.CurrentTechnique =
                       _effect1.Techniques["PerPixelSpotLighting"];

                    Matrix world =
                     absoluteTransforms1[mesh.ParentBone.Index] *
                      Matrix.CreateRotationY(
                        time) *
                     Matrix.CreateTranslation(
                       center);
                    Matrix worldInverseTransposeMatrix =
                      Matrix.Transpose(Matrix.Invert(world));
                    _effect1.Parameters["worldMatrix"].SetValue(world);
                    _effect1.Parameters["worldViewProjectionMatrix"
                      ].SetValue(world *
                      camera.ViewMatrix *
                      camera.ProjectionMatrix);
                    _effect1.Parameters["worldInverseTransposeMatrix"
                      ].SetValue(worldInverseTransposeMatrix);
                    _effect1.Parameters["globalAmbient"
                      ].SetValue(
                        globalAmbientColor.ToVector4());
                    _effect1.Parameters["cameraPos"
                      ].SetValue(camera.Position);
                    _effect1.Parameters["light"].StructureMembers["spotInnerCone"].SetValue(_spotInnerCone);
                    _effect1.Parameters["light"].StructureMembers["spotOuterCone"].SetValue(_spotOuterCone);
                    _effect1.Parameters["light"].StructureMembers["radius"].SetValue(_radius);
                    _effect1.Parameters["light"].StructureMembers["dir"].SetValue(Vector3.Down);
                    _effect1.Parameters["light"].StructureMembers["pos"].SetValue(lightposition);
                    _effect1.Parameters["light"].StructureMembers["ambient"].SetValue(ambientColor.ToVector4());
                    _effect1.Parameters["light"].StructureMembers["diffuse"].SetValue(diffuseColor.ToVector4());
                    _effect1.Parameters["light"].StructureMembers["specular"].SetValue(specularColor.ToVector4());
                    _effect1.Parameters["material"].StructureMembers["ambient"].SetValue(materialAmbient.ToVector4());
                    _effect1.Parameters["material"].StructureMembers["diffuse"].SetValue(materialDiffuse.ToVector4());
                    _effect1.Parameters["material"].StructureMembers["emissive"].SetValue(materialEmissive.ToVector4());
                    _effect1.Parameters["material"].StructureMembers["specular"].SetValue(materialSpecular.ToVector4());
                    _effect1.Parameters["material"].StructureMembers["shininess"].SetValue(shininess);
                    // colorMap2 is bound here, so model 2's meshes sample this texture.
                    _effect1.Parameters["colorMapTexture"].SetValue(colorMap2);
                }

                mesh.Draw();
                _effect1.CommitChanges();
                mesh.Draw();
            }


            //---------- Draw Model 3
            Matrix[] absoluteTransforms2 =
                new Matrix[_model3.Bones.Count];
            // Model 3 gets its own bone array, sized from its own bone count, so its mesh indices
            // stay valid.
            _model3.CopyAbsoluteBoneTransformsTo(
                absoluteTransforms2);

                ambientColor = Color.White;
                diffuseColor = Color.White;
                specularColor = Color.White;
             globalAmbientColor =
                new Color(Color.White.ToVector4());
             materialAmbient =
                new Color(
                    new Vector4(0.19225f, 0.19225f, 0.19225f, 1.0f));
             materialDiffuse =
                new Color(
                    new Vector4(0.50754f, 0.50754f, 0.50754f, 1.0f));
            materialEmissive = Color.Black;
             materialSpecular =
                new Color(new Vector4(
                    0.508273f, 0.508273f, 0.508273f, 1.0f));
                shininess = 51.2f;

                _spotInnerCone = MathHelper.ToRadians(200.0f);
                _spotOuterCone = MathHelper.ToRadians(450.0f);
                _radius = 20000.0f;

            // Model 3 goes through the same per-mesh steps, using _effect2 and colorMap3.
            foreach (ModelMesh mesh in _model3.Meshes)
            {
                foreach (Effect effect in mesh.Effects)
                {
                    _effect2.CurrentTechnique =
                       _effect2.Techniques["PerPixelSpotLighting"];

                    Matrix world =
                     absoluteTransforms2[mesh.ParentBone.Index] *
                      Matrix.CreateRotationY(
                        time) *
                     Matrix.CreateTranslation(
                       center);
                    Matrix worldInverseTransposeMatrix =
                      Matrix.Transpose(Matrix.Invert(world));
                    _effect2.Parameters["worldMatrix"].SetValue(world);
                    _effect2.Parameters["worldViewProjectionMatrix"
                      ].SetValue(world *
                      camera.ViewMatrix *
                      camera.ProjectionMatrix);
                    _effect2.Parameters["worldInverseTransposeMatrix"
                      ].SetValue(worldInverseTransposeMatrix);
                    _effect2.Parameters["globalAmbient"
                      ].SetValue(
                        globalAmbientColor.ToVector4());
                    _effect2.Parameters["cameraPos"
                      ].SetValue(camera.Position);
                    _effect2.Parameters["light"].StructureMembers["spotInnerCone"].SetValue(_spotInnerCone);
                    _effect2.Parameters["light"].StructureMembers["spotOuterCone"].SetValue(_spotOuterCone);
                    _effect2.Parameters["light"].StructureMembers["radius"].SetValue(_radius);
                    _effect2.Parameters["light"].StructureMembers["dir"].SetValue(Vector3.Down);
                    _effect2.Parameters["light"].StructureMembers["pos"].SetValue(lightposition);
                    _effect2.Parameters["light"].StructureMembers["ambient"].SetValue(ambientColor.ToVector4());
                    _effect2.Parameters["light"].StructureMembers["diffuse"].SetValue(diffuseColor.ToVector4());
                    _effect2.Parameters["light"].StructureMembers["specular"].SetValue(specularColor.ToVector4());
                    _effect2.Parameters["material"].StructureMembers["ambient"].SetValue(materialAmbient.ToVector4());
                    _effect2.Parameters["material"].StructureMembers["diffuse"].SetValue(materialDiffuse.ToVector4());
                    _effect2.Parameters["material"].StructureMembers["emissive"].SetValue(materialEmissive.ToVector4());
                    _effect2.Parameters["material"].StructureMembers["specular"].SetValue(materialSpecular.ToVector4());
                    _effect2.Parameters["material"].StructureMembers["shininess"].SetValue(shininess);
                    _effect2.Parameters["colorMapTexture"].SetValue(colorMap3);
                }

                mesh.Draw();
                _effect2.CommitChanges();
                mesh.Draw();
            }

            //---------- Draw Model 4
            Matrix[] absoluteTransforms3 =
                new Matrix[_model4.Bones.Count];
            // Model 4's bone transforms are copied the same way before its lighting values are
            // reset.
            _model4.CopyAbsoluteBoneTransformsTo(
                absoluteTransforms3);

                ambientColor = Color.White;
                diffuseColor = Color.White;
                specularColor = Color.White;
             globalAmbientColor =
                new Color(Color.White.ToVector4());
             materialAmbient =
                new Color(
                    new Vector4(0.19225f, 0.19225f, 0.19225f, 1.0f));
             materialDiffuse =
                new Color(
                    new Vector4(0.50754f, 0.50754f, 0.50754f, 1.0f));
            materialEmissive = Color.Black;
             materialSpecular =
                new Color(new Vector4(
                    0.508273f, 0.508273f, 0.508273f, 1.0f));
                shininess = 51.2f;

                _spotInnerCone = MathHelper.ToRadians(200.0f);
                _spotOuterCone = MathHelper.ToRadians(450.0f);
                _radius = 20000.0f;

            // Model 4 goes through the same per-mesh steps, using _effect3 and colorMap4.
            foreach (ModelMesh mesh in _model4.Meshes)
            {
                foreach (Effect effect in mesh.Effects)
                {
                    _effect3.CurrentTechnique =
                       _effect3.Techniques["PerPixelSpotLighting"];

                    Matrix world =
                     absoluteTransforms3[mesh.ParentBone.Index] *
                      Matrix.CreateRotationY(
                        time) *
                     Matrix.CreateTranslation(
                       center);
                    Matrix worldInverseTransposeMatrix =
                      Matrix.Transpose(Matrix.Invert(world));
                    _effect3.Parameters["worldMatrix"].SetValue(world);
                    _effect3.Parameters["worldViewProjectionMatrix"
                      ].SetValue(world *
                      camera.ViewMatrix *
                      camera.ProjectionMatrix);
                    _effect3.Parameters["worldInverseTransposeMatrix"
                      ].SetValue(worldInverseTransposeMatrix);
                    _effect3.Parameters["globalAmbient"
                      ].SetValue(
                        globalAmbientColor.ToVector4());
                    _effect3.Parameters["cameraPos"
                      ].SetValue(camera.Position);
                    _effect3.Parameters["light"].StructureMembers["spotInnerCone"].SetValue(_spotInnerCone);
                    _effect3.Parameters["light"].StructureMembers["spotOuterCone"].SetValue(_spotOuterCone);
                    _effect3.Parameters["light"].StructureMembers["radius"].SetValue(_radius);
                    _effect3.Parameters["light"].StructureMembers["dir"].SetValue(Vector3.Down);
                    _effect3.Parameters["light"].StructureMembers["pos"].SetValue(lightposition);
                    _effect3.Parameters["light"].StructureMembers["ambient"].SetValue(ambientColor.ToVector4());
                    _effect3.Parameters["light"].StructureMembers["diffuse"].SetValue(diffuseColor.ToVector4());
                    _effect3.Parameters["light"].StructureMembers["specular"].SetValue(specularColor.ToVector4());
                    _effect3.Parameters["material"].StructureMembers["ambient"].SetValue(materialAmbient.ToVector4());
                    _effect3.Parameters["material"].StructureMembers["diffuse"].SetValue(materialDiffuse.ToVector4());
                    _effect3.Parameters["material"].StructureMembers["emissive"].SetValue(materialEmissive.ToVector4());
                    _effect3.Parameters["material"].StructureMembers["specular"].SetValue(materialSpecular.ToVector4());
                    _effect3.Parameters["material"].StructureMembers["shininess"].SetValue(shininess);
                    // colorMap4 is bound here, so model 4's meshes sample this texture.
                    _effect3.Parameters["colorMapTexture"].SetValue(colorMap4);
                }

                mesh.Draw();
                _effect3.CommitChanges();
                mesh.Draw();
            }
            // The base Draw runs after all four models have been drawn.
            base.Draw(gameTime);
        }


        /// <summary>
        /// Returns a unit vector for where the camera faces, built from its heading and pitch in
        /// degrees. For heading 90 and pitch 0, the yaw of π/2 turns Vector3.Forward (0, 0, -1) to
        /// about (-1, 0, 0).
        /// </summary>
        private Vector3 GetViewDirection()
        {
            // Heading and pitch are converted from degrees to radians with π/180. Roll is fixed at
            // 0.
            Matrix camRotation = Matrix.CreateFromYawPitchRoll(
                         camera.HeadingDegrees * (float)Math.PI / 180.0f,
                         camera.PitchDegrees * (float)Math.PI / 180.0f, 0);

            // Forward is rotated by the camera rotation and then normalized. The multiplication by
            // 1.0 leaves the length at 1.
            Vector3 dir = Vector3.Normalize(Vector3.Transform(
                                Vector3.Forward, camRotation)) * (1.0f);

            return dir;
        }

        // XNA 3.1's GameComponent.Dispose took the component off Game.Components; MonoGame's does not.
        protected override void Dispose(bool disposing)
        {
            // The component is removed from Game.Components only on the disposing path, and before
            // base.Dispose runs. After that the game stops calling its Update and Draw.
            if (disposing)
                Game.Components.Remove(this);
            base.Dispose(disposing);
        }
    }
}
