/*
 * Loads four level models, each with its own texture and its own "blinn_phong" effect field, and
 * draws them every frame under a per-pixel spotlight. The constructor loads all content and binds
 * every mesh part of each model to that model's effect, so Draw only has to set parameters and
 * draw. Draw runs one block per model: it reads the model's absolute bone transforms, then sets
 * matrices, a white light tied to the camera, a fixed gray material and the model's texture before
 * drawing each mesh. The spotlight direction comes from GetViewDirection, so lighting follows
 * whatever heading, pitch and position the shared camera holds when Draw runs.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using ProjectMercury.Renderers;

namespace Combat_tanks
{
    public class Level00 : DrawableGameComponent
    {
        /// <summary>
        /// The fields form four groups by number: model1 goes with colorMap1 and effect, model2
        /// with colorMap2 and effect1, model3 with colorMap3 and effect2, and model4 with colorMap4
        /// and effect3.
        /// </summary>
        Model model1;
        private FirstPersonCamera camera;
        Effect effect;
        Texture2D colorMap1;
        Model model2;
        Texture2D colorMap2;
        Effect effect1;
        Model model3;
        Texture2D colorMap3;
        Effect effect2;
        Model model4;
        Texture2D colorMap4;
        Effect effect3;
        GraphicsDevice graficos;

        /// <summary>
        /// All content is loaded here rather than in LoadContent, so game.Content must be able to
        /// load assets at the moment this component is constructed.
        /// </summary>
        public Level00(Game game, ref FirstPersonCamera camera)
            : base(game)
        {
            this.camera = camera;
            model1 = game.Content.Load<Model>(@"Models\Nivel02_1");
            model2 = game.Content.Load<Model>(@"Models\Nivel02_2");
            model3 = game.Content.Load<Model>(@"Models\Nivel02_3");
            model4 = game.Content.Load<Model>(@"Models\Nivel02_4");

            colorMap1 = game.Content.Load<Texture2D>(@"Textures\region1");
            colorMap2 = game.Content.Load<Texture2D>(@"Textures\Canister");
            colorMap3 = game.Content.Load<Texture2D>(@"Textures\Textura_azul");
            colorMap4 = game.Content.Load<Texture2D>(@"Textures\Textura_madera");
            // ContentManager returns its cached object when the same asset name is loaded again,
            // so these four fields can all refer to one Effect. That is why each Draw block sets
            // every parameter again right before drawing its own model.
            effect = game.Content.Load<Effect>("blinn_phong");
            effect1 = game.Content.Load<Effect>("blinn_phong");
            effect2 = game.Content.Load<Effect>("blinn_phong");
            effect3 = game.Content.Load<Effect>("blinn_phong");

            // Replacing each part's effect means mesh.Effects in Draw yields the blinn_phong
            // effect and not the one built when the model was processed. The parameters Draw sets,
            // such as "worldMatrix" and the "light" structure, therefore have to exist in that
            // shader.
            foreach (ModelMesh mesh in model1.Meshes)
                foreach (ModelMeshPart part in mesh.MeshParts)
                    part.Effect = effect;
            foreach (ModelMesh mesh in model2.Meshes)
                foreach (ModelMeshPart part in mesh.MeshParts)
                    part.Effect = effect1;
            foreach (ModelMesh mesh in model3.Meshes)
                foreach (ModelMeshPart part in mesh.MeshParts)
                    part.Effect = effect2;
            foreach (ModelMesh mesh in model4.Meshes)
                foreach (ModelMeshPart part in mesh.MeshParts)
                    part.Effect = effect3;
        }

        public override void Initialize()
        {
            base.Initialize();           
        }


        public override void Update(GameTime gameTime)
        {      
            base.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {

            // With a position of zero and a rot of zero, CreateRotationY(0) and
            // CreateTranslation(0,0,0) are both identity. Each mesh's world matrix is then just
            // its bone's absolute transform.
            Vector3 position = new Vector3(0f, 0f, 0f);
            float rot = 0f;

            // The array must have one slot per bone. CopyAbsoluteBoneTransformsTo fills it with
            // each bone's transform already multiplied through its parents, indexed by bone index.
            Matrix[] transforms = new Matrix[model1.Bones.Count];
            model1.CopyAbsoluteBoneTransformsTo(transforms);

            // Light colors are all white, so the light does not tint the surfaces. Only the
            // material values below set how bright each term is.
            Color globalAmbient = Color.White;
            Color ambient = Color.White;
            Color diffuse = Color.White;
            Color specular = Color.White;

            globalAmbient = new Color(Color.White.ToVector4());
            Color matAmbient;
            Color matDiffuse;
            Color matEmissive;
            Color matSpecular;
            float matShininess;

            // Channels are packed into bytes and read back with ToVector4, so 0.19225 becomes 49
            // and is read back as 49/255, about 0.1922. The material is the same gray in every
            // channel with alpha 1.
            matAmbient = new Color(new Vector4(0.19225f, 0.19225f, 0.19225f, 1.0f));
            matDiffuse = new Color(new Vector4(0.50754f, 0.50754f, 0.50754f, 1.0f));
            matEmissive = Color.Black;
            matSpecular = new Color(new Vector4(0.508273f, 0.508273f, 0.508273f, 1.0f));
            matShininess = 51.2f;

            // The cone angles are given in degrees and passed to the shader in radians, about
            // 0.1745 for 10 and 0.5236 for 30.
            float spotInnerCone = MathHelper.ToRadians(10);
            float spotOuterCone = MathHelper.ToRadians(30);
            float spotRadius = 20000.0f;





            foreach (ModelMesh mesh in model1.Meshes)
            {
                foreach (Effect currentEffect in mesh.Effects)
                {
                    // Technique and parameter names are looked up by string. A name missing from
                    // the shader yields null from the collection indexer, and the SetValue call
                    // that follows throws.
                    effect.CurrentTechnique = effect.Techniques["PerPixelSpotLighting"];
                    // XNA uses row vectors, so the bone transform applies first, then the Y
                    // rotation, then the translation. The same product appears three times in this
                    // block.
                    effect.Parameters["worldMatrix"].SetValue(transforms[mesh.ParentBone.Index] * Matrix.CreateRotationY(rot) * Matrix.CreateTranslation(position));
                    // Normals are transformed with the inverse transpose of the world matrix so
                    // that non-uniform scaling in a bone transform does not skew them.
                    Matrix worldInverseTransposeMatrix = Matrix.Transpose(Matrix.Invert(transforms[mesh.ParentBone.Index] * Matrix.CreateRotationY(rot) * Matrix.CreateTranslation(position)));
                    // Appending view and projection after world takes vertices from model space to
                    // clip space for the camera's current pose.
                    effect.Parameters["worldViewProjectionMatrix"].SetValue(transforms[mesh.ParentBone.Index] * Matrix.CreateRotationY(rot) * Matrix.CreateTranslation(position) * camera.ViewMatrix * camera.ProjectionMatrix);
                    effect.Parameters["worldInverseTransposeMatrix"].SetValue(worldInverseTransposeMatrix);
                    effect.Parameters["globalAmbient"].SetValue(globalAmbient.ToVector4());
                    effect.Parameters["cameraPos"].SetValue(camera.Position);

                    // *********** Luz ***************

                    effect.Parameters["light"].StructureMembers["spotInnerCone"].SetValue(spotInnerCone);
                    // The outer cone is wider than the inner one, and both are the values computed
                    // above Draw's loop.
                    effect.Parameters["light"].StructureMembers["spotOuterCone"].SetValue(spotOuterCone);
                    // A radius of 20000 world units is passed as the light's "radius" member.
                    effect.Parameters["light"].StructureMembers["radius"].SetValue(spotRadius);
                    // The spotlight points where the camera looks, and "pos" below puts it at the
                    // camera. Together they act like a flashlight that follows the view.
                    effect.Parameters["light"].StructureMembers["dir"].SetValue(GetViewDirection());
                    effect.Parameters["light"].StructureMembers["pos"].SetValue(camera.Position);
                    effect.Parameters["light"].StructureMembers["ambient"].SetValue(ambient.ToVector4());
                    effect.Parameters["light"].StructureMembers["diffuse"].SetValue(diffuse.ToVector4());
                    effect.Parameters["light"].StructureMembers["specular"].SetValue(specular.ToVector4());
                    // Every model receives the same material numbers. The four blocks differ only
                    // in geometry, bone transforms and texture.
                    effect.Parameters["material"].StructureMembers["ambient"].SetValue(matAmbient.ToVector4());
                    effect.Parameters["material"].StructureMembers["diffuse"].SetValue(matDiffuse.ToVector4());
                    effect.Parameters["material"].StructureMembers["emissive"].SetValue(matEmissive.ToVector4());
                    effect.Parameters["material"].StructureMembers["specular"].SetValue(matSpecular.ToVector4());
                    effect.Parameters["material"].StructureMembers["shininess"].SetValue(matShininess);
                    // This texture, colorMap1, is the only per-model input in this block. The
                    // later blocks pass colorMap2, colorMap3 and colorMap4 to their own effects.
                    effect.Parameters["colorMapTexture"].SetValue(colorMap1);
                }
                mesh.Draw();
                effect.CommitChanges();
                mesh.Draw();
            }
            // *************************  2 *************************
            Matrix[] transforms1 = new Matrix[model2.Bones.Count];
            // From here on, each block repeats the first with its own transforms array, effect and
            // texture. The color, material and spotlight variables are reassigned to the same
            // numbers as before, so lighting is identical for all four models.
            model2.CopyAbsoluteBoneTransformsTo(transforms1);


            ambient = Color.White;
            diffuse = Color.White;
            specular = Color.White;

            globalAmbient = new Color(Color.White.ToVector4());


            matAmbient = new Color(new Vector4(0.19225f, 0.19225f, 0.19225f, 1.0f));
            matDiffuse = new Color(new Vector4(0.50754f, 0.50754f, 0.50754f, 1.0f));
            matEmissive = Color.Black;
            matSpecular = new Color(new Vector4(0.508273f, 0.508273f, 0.508273f, 1.0f));
            matShininess = 51.2f;

            spotInnerCone = MathHelper.ToRadians(10);
            spotOuterCone = MathHelper.ToRadians(30);
            spotRadius = 20000.0f;


            // This loop matches the first model's loop but uses transforms1 and effect1.
            foreach (ModelMesh mesh in model2.Meshes)
            {
                foreach (Effect currentEffect in mesh.Effects)
                {
                    effect1.CurrentTechnique = effect1.Techniques["PerPixelSpotLighting"];
                    effect1.Parameters["worldMatrix"].SetValue(transforms1[mesh.ParentBone.Index] * Matrix.CreateRotationY(rot) * Matrix.CreateTranslation(position));
                    Matrix worldInverseTransposeMatrix = Matrix.Transpose(Matrix.Invert(transforms1[mesh.ParentBone.Index] * Matrix.CreateRotationY(rot) * Matrix.CreateTranslation(position)));
                    effect1.Parameters["worldViewProjectionMatrix"].SetValue(transforms1[mesh.ParentBone.Index] * Matrix.CreateRotationY(rot) * Matrix.CreateTranslation(position) * camera.ViewMatrix * camera.ProjectionMatrix);
                    effect1.Parameters["worldInverseTransposeMatrix"].SetValue(worldInverseTransposeMatrix);
                    effect1.Parameters["globalAmbient"].SetValue(globalAmbient.ToVector4());
                    effect1.Parameters["cameraPos"].SetValue(camera.Position);

                    // *********** Luz ***************

                    effect1.Parameters["light"].StructureMembers["spotInnerCone"].SetValue(spotInnerCone);
                    effect1.Parameters["light"].StructureMembers["spotOuterCone"].SetValue(spotOuterCone);
                    effect1.Parameters["light"].StructureMembers["radius"].SetValue(spotRadius);
                    effect1.Parameters["light"].StructureMembers["dir"].SetValue(GetViewDirection());
                    effect1.Parameters["light"].StructureMembers["pos"].SetValue(camera.Position);
                    effect1.Parameters["light"].StructureMembers["ambient"].SetValue(ambient.ToVector4());
                    effect1.Parameters["light"].StructureMembers["diffuse"].SetValue(diffuse.ToVector4());
                    effect1.Parameters["light"].StructureMembers["specular"].SetValue(specular.ToVector4());
                    effect1.Parameters["material"].StructureMembers["ambient"].SetValue(matAmbient.ToVector4());
                    effect1.Parameters["material"].StructureMembers["diffuse"].SetValue(matDiffuse.ToVector4());
                    effect1.Parameters["material"].StructureMembers["emissive"].SetValue(matEmissive.ToVector4());
                    effect1.Parameters["material"].StructureMembers["specular"].SetValue(matSpecular.ToVector4());
                    effect1.Parameters["material"].StructureMembers["shininess"].SetValue(matShininess);
                    // This sets colorMap2, the second texture, for model2's meshes.
                    effect1.Parameters["colorMapTexture"].SetValue(colorMap2);
                }
                mesh.Draw();
                effect1.CommitChanges();
                mesh.Draw();
            }
            // *************************  3 *************************
            Matrix[] transforms2 = new Matrix[model3.Bones.Count];
            model3.CopyAbsoluteBoneTransformsTo(transforms2);


            ambient = Color.White;
            diffuse = Color.White;
            specular = Color.White;

            globalAmbient = new Color(Color.White.ToVector4());

            matAmbient = new Color(new Vector4(0.19225f, 0.19225f, 0.19225f, 1.0f));
            matDiffuse = new Color(new Vector4(0.50754f, 0.50754f, 0.50754f, 1.0f));
            matEmissive = Color.Black;
            matSpecular = new Color(new Vector4(0.508273f, 0.508273f, 0.508273f, 1.0f));
            matShininess = 51.2f;

            spotInnerCone = MathHelper.ToRadians(10);
            spotOuterCone = MathHelper.ToRadians(30);
            spotRadius = 20000.0f;


            // The third model is drawn with transforms2 and effect2.
            foreach (ModelMesh mesh in model3.Meshes)
            {
                foreach (Effect currentEffect in mesh.Effects)
                {
                    effect2.CurrentTechnique = effect2.Techniques["PerPixelSpotLighting"];
                    effect2.Parameters["worldMatrix"].SetValue(transforms2[mesh.ParentBone.Index] * Matrix.CreateRotationY(rot) * Matrix.CreateTranslation(position));
                    Matrix worldInverseTransposeMatrix = Matrix.Transpose(Matrix.Invert(transforms2[mesh.ParentBone.Index] * Matrix.CreateRotationY(rot) * Matrix.CreateTranslation(position)));
                    effect2.Parameters["worldViewProjectionMatrix"].SetValue(transforms2[mesh.ParentBone.Index] * Matrix.CreateRotationY(rot) * Matrix.CreateTranslation(position) * camera.ViewMatrix * camera.ProjectionMatrix);
                    effect2.Parameters["worldInverseTransposeMatrix"].SetValue(worldInverseTransposeMatrix);
                    effect2.Parameters["globalAmbient"].SetValue(globalAmbient.ToVector4());
                    effect2.Parameters["cameraPos"].SetValue(camera.Position);

                    // *********** Luz ***************

                    effect2.Parameters["light"].StructureMembers["spotInnerCone"].SetValue(spotInnerCone);
                    effect2.Parameters["light"].StructureMembers["spotOuterCone"].SetValue(spotOuterCone);
                    effect2.Parameters["light"].StructureMembers["radius"].SetValue(spotRadius);
                    effect2.Parameters["light"].StructureMembers["dir"].SetValue(GetViewDirection());
                    effect2.Parameters["light"].StructureMembers["pos"].SetValue(camera.Position);
                    effect2.Parameters["light"].StructureMembers["ambient"].SetValue(ambient.ToVector4());
                    effect2.Parameters["light"].StructureMembers["diffuse"].SetValue(diffuse.ToVector4());
                    effect2.Parameters["light"].StructureMembers["specular"].SetValue(specular.ToVector4());
                    effect2.Parameters["material"].StructureMembers["ambient"].SetValue(matAmbient.ToVector4());
                    effect2.Parameters["material"].StructureMembers["diffuse"].SetValue(matDiffuse.ToVector4());
                    effect2.Parameters["material"].StructureMembers["emissive"].SetValue(matEmissive.ToVector4());
                    effect2.Parameters["material"].StructureMembers["specular"].SetValue(matSpecular.ToVector4());
                    effect2.Parameters["material"].StructureMembers["shininess"].SetValue(matShininess);
                    // This sets colorMap3, the third texture, for model3's meshes.
                    effect2.Parameters["colorMapTexture"].SetValue(colorMap3);
                }
                mesh.Draw();
                effect2.CommitChanges();
                mesh.Draw();
            }
            // *************************  4 *************************
            Matrix[] transforms3 = new Matrix[model4.Bones.Count];
            model4.CopyAbsoluteBoneTransformsTo(transforms3);


            ambient = Color.White;
            diffuse = Color.White;
            specular = Color.White;

            globalAmbient = new Color(Color.White.ToVector4());

            matAmbient = new Color(new Vector4(0.19225f, 0.19225f, 0.19225f, 1.0f));
            matDiffuse = new Color(new Vector4(0.50754f, 0.50754f, 0.50754f, 1.0f));
            matEmissive = Color.Black;
            matSpecular = new Color(new Vector4(0.508273f, 0.508273f, 0.508273f, 1.0f));
            matShininess = 51.2f;

            spotInnerCone = MathHelper.ToRadians(10);
            spotOuterCone = MathHelper.ToRadians(30);
            spotRadius = 20000.0f;


            // The fourth model is drawn with transforms3 and effect3.
            foreach (ModelMesh mesh in model4.Meshes)
            {
                foreach (Effect currentEffect in mesh.Effects)
                {
                    effect3.CurrentTechnique = effect3.Techniques["PerPixelSpotLighting"];
                    effect3.Parameters["worldMatrix"].SetValue(transforms3[mesh.ParentBone.Index] * Matrix.CreateRotationY(rot) * Matrix.CreateTranslation(position));
                    Matrix worldInverseTransposeMatrix = Matrix.Transpose(Matrix.Invert(transforms3[mesh.ParentBone.Index] * Matrix.CreateRotationY(rot) * Matrix.CreateTranslation(position)));
                    effect3.Parameters["worldViewProjectionMatrix"].SetValue(transforms3[mesh.ParentBone.Index] * Matrix.CreateRotationY(rot) * Matrix.CreateTranslation(position) * camera.ViewMatrix * camera.ProjectionMatrix);
                    effect3.Parameters["worldInverseTransposeMatrix"].SetValue(worldInverseTransposeMatrix);
                    effect3.Parameters["globalAmbient"].SetValue(globalAmbient.ToVector4());
                    effect3.Parameters["cameraPos"].SetValue(camera.Position);

                    // *********** Luz ***************

                    effect3.Parameters["light"].StructureMembers["spotInnerCone"].SetValue(spotInnerCone);
                    effect3.Parameters["light"].StructureMembers["spotOuterCone"].SetValue(spotOuterCone);
                    effect3.Parameters["light"].StructureMembers["radius"].SetValue(spotRadius);
                    effect3.Parameters["light"].StructureMembers["dir"].SetValue(GetViewDirection());
                    effect3.Parameters["light"].StructureMembers["pos"].SetValue(camera.Position);
                    effect3.Parameters["light"].StructureMembers["ambient"].SetValue(ambient.ToVector4());
                    effect3.Parameters["light"].StructureMembers["diffuse"].SetValue(diffuse.ToVector4());
                    effect3.Parameters["light"].StructureMembers["specular"].SetValue(specular.ToVector4());
                    effect3.Parameters["material"].StructureMembers["ambient"].SetValue(matAmbient.ToVector4());
                    effect3.Parameters["material"].StructureMembers["diffuse"].SetValue(matDiffuse.ToVector4());
                    effect3.Parameters["material"].StructureMembers["emissive"].SetValue(matEmissive.ToVector4());
                    effect3.Parameters["material"].StructureMembers["specular"].SetValue(matSpecular.ToVector4());
                    effect3.Parameters["material"].StructureMembers["shininess"].SetValue(matShininess);
                    // This sets colorMap4, the fourth texture, for model4's meshes.
                    effect3.Parameters["colorMapTexture"].SetValue(colorMap4);
                }
                mesh.Draw();
                effect3.CommitChanges();
                mesh.Draw();
            }

            base.Draw(gameTime);
        }






        /// <summary>
        /// Rebuilds the camera's look direction from its heading and pitch angles instead of
        /// reading it from the view matrix. With heading 0 and pitch 0 it returns Forward,
        /// (0,0,-1). With heading 90 the yaw of pi/2 turns that vector to (-1,0,0).
        /// </summary>
        private Vector3 GetViewDirection()
        {
            // Degrees are converted by multiplying by pi/180, and roll is fixed at 0 because roll
            // does not change where the forward axis points.
            Matrix cameraMatrix =  Matrix.CreateFromYawPitchRoll(camera.HeadingDegrees * (float)Math.PI / 180, camera.PitchDegrees * (float)Math.PI / 180, 0);
            return Vector3.Normalize(Vector3.Transform(Vector3.Forward, cameraMatrix)) * 1.0f;
        }

        // XNA 3.1's GameComponent.Dispose took the component off Game.Components; MonoGame's does not.
        protected override void Dispose(bool disposing)
        {
            // The component is removed from Game.Components only on an explicit Dispose call, not
            // when disposing is false.
            if (disposing)
                Game.Components.Remove(this);
            base.Dispose(disposing);
        }
    }
}
