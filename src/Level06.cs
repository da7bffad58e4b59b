/*
 * Draws one level as a game component built from four static models, each lit per pixel by a
 * single downward spot light and a fixed grey material through the blinn_phong effect's
 * PerPixelSpotLighting technique. The constructor loads the models, their textures and one effect
 * handle per model. It also binds that effect to every mesh part, so later frames only fill in
 * parameters. Each Draw walks the four models in order: it computes absolute bone transforms, then
 * sets matrices from the shared camera, light, material and texture values for every mesh before
 * drawing it. Update adds nothing to the base class, and Dispose detaches the component from the
 * game's component list.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Combat_tanks
{
    public class Level06 : Microsoft.Xna.Framework.DrawableGameComponent
    {
        /// <summary>
        /// Models, textures and effects pair up by draw order rather than by suffix: _model1 is
        /// drawn with colorMap1 and _effect, _model2 with colorMap2 and _effect1, _model3 with
        /// colorMap3 and _effect2, and _model4 with colorMap4 and _effect3.
        /// </summary>
        Model _model1;
        /// <summary>
        /// Shared camera whose ViewMatrix, ProjectionMatrix and Position are read on every Draw, so
        /// camera movement made elsewhere shows up here without any call into this class.
        /// </summary>
        FirstPersonCamera camera;
        Effect _effect;
        Texture2D colorMap1;
        Model _model2;
        Texture2D colorMap2;
        Effect _effect1;
        Model _model3;
        Texture2D colorMap3;
        Effect _effect2;
        Model _model4;
        Texture2D colorMap4;
        Effect _effect3;

        GraphicsDevice graficos;

        /// <summary>
        /// All assets are loaded here rather than in Initialize. lightposition is set first, so it
        /// already holds its value before the first Draw.
        /// </summary>
        public Level06(Microsoft.Xna.Framework.Game game,ref FirstPersonCamera camera)
            : base(game)
        {
            // Spot light position in world units, used unchanged by all four draw blocks; paired
            // with the fixed Vector3.Down direction, the light points straight down from height
            // 500.
            lightposition = new Vector3(2000, 500, -8000);
            this.camera = camera;
            _model1 = game.Content.Load<Model>("Models\\Nivel08_1"); //Pasillo y cuartos
            _model2 = game.Content.Load<Model>("Models\\Nivel08_2"); //Paredes
            _model3 = game.Content.Load<Model>("Models\\Nivel08_3"); //Escaleras
            _model4 = game.Content.Load<Model>("Models\\Nivel08_4"); //Subeinche
            colorMap1 = game.Content.Load<Texture2D>("Textures\\region1");
            colorMap2 = game.Content.Load<Texture2D>("Textures\\Textura_pared");
            colorMap3 = game.Content.Load<Texture2D>("Textures\\Textura_pared1");
            colorMap4 = game.Content.Load<Texture2D>("Textures\\Textura_madera");
            // Loading the same asset name through one ContentManager returns its cached instance,
            // so the four effect fields refer to one Effect object. Each draw block therefore sets
            // every parameter again just before drawing its own meshes, and a value left out of
            // one block would carry over from the block before it.
            _effect = game.Content.Load<Effect>("blinn_phong");
            _effect1 = game.Content.Load<Effect>("blinn_phong");
            _effect2 = game.Content.Load<Effect>("blinn_phong");
            _effect3 = game.Content.Load<Effect>("blinn_phong");            

            // Replaces the effect each mesh part was built with; Draw relies on this because it
            // sets parameters only on these effect fields, never on the loop's currentEffect.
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

        Vector3 lightposition;
        

        public override void Initialize()
        {
            base.Initialize();
        }

        /// <summary>
        /// Nothing in the level moves, so Update only forwards to the base class.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
        }

        /// <summary>
        /// Draws _model1 to _model4 in that order with identical light and material settings; only
        /// the bone transforms, effect field and texture differ between the four blocks.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // traslacion and rotacion are zero, so CreateRotationY and CreateTranslation give
            // identity matrices and each mesh sits where its absolute bone transform puts it;
            // every block reads these two, so changing them moves or turns all four models
            // together.
            Vector3 traslacion = new Vector3(0, 0, 0);
            float rotacion = 0f;
            // CopyAbsoluteBoneTransformsTo fills index i with bone i's transform multiplied
            // through all its parents, which mesh.ParentBone.Index looks up below; the array is
            // allocated anew each frame.
            Matrix[] boneTransforms = new Matrix[_model1.Bones.Count];
            _model1.CopyAbsoluteBoneTransformsTo(boneTransforms);
            Color globalAmbient;
            Color lightamb = Color.White;
            Color lightdiff = Color.White;
            Color lightspec = Color.White;
            // Round-trips white through a Vector4, so globalAmbient reaches the shader as opaque
            // white (1, 1, 1, 1).
            globalAmbient = new Color(Color.White.ToVector4());
            Color materialamb, materialdiff, materialemissive, materialspecular;
            float materialshininess = 0;
            // Color stores 8 bits per channel, so these values are quantized: 0.19225 comes back
            // from ToVector4 as a multiple of 1/255 close to 0.192.
            materialamb = new Color(new Vector4(0.19225f, 0.19225f, 0.19225f,1));
            materialdiff = new Color(new Vector4(0.50754f, 0.50754f, 0.50754f,1));
            materialemissive = Color.Black;
            materialspecular = new Color(new Vector4(0.508273f, 0.508273f, 0.508273f,1));
            // 0.4 * 128 = 51.2, passed as a plain float without going through Color.
            materialshininess = 0.4f * 128;

            // ToRadians multiplies by pi/180, so 200 gives about 3.491 radians and 450 about
            // 7.854; both exceed a half turn.
            float spotInnerCone = MathHelper.ToRadians(200);
            float spotOuterCone = MathHelper.ToRadians(450);
            // The light at (2000, 500, -8000) is about 8261 units from the origin, well inside
            // this 20000 radius.
            float spotradius = 20000;


            foreach (ModelMesh mesh in _model1.Meshes)
            {
                

                // The body writes to _effect rather than currentEffect, so it repeats the same
                // assignments once per entry in mesh.Effects; after the constructor's binding,
                // those entries are this same effect.
                foreach (Effect currentEffect in mesh.Effects)
                {
                    // Setting the technique inside each block keeps it correct even though all
                    // four blocks share one Effect object.
                    _effect.CurrentTechnique = _effect.Techniques["PerPixelSpotLighting"];
                    // XNA multiplies row vectors, so the bone's absolute transform applies first,
                    // then the Y rotation, then the translation; with both at zero, the result is
                    // the bone transform itself.
                    Matrix world = boneTransforms[mesh.ParentBone.Index] *
                                   Matrix.CreateRotationY(rotacion) *
                                   Matrix.CreateTranslation(traslacion);
                    // Normals need the inverse transpose of the world matrix to stay perpendicular
                    // to surfaces under non-uniform scale; for a pure rotation, the 3x3 part comes
                    // out unchanged.
                    Matrix worldInverseTransposeMatrix = Matrix.Transpose(Matrix.Invert(world));
                    //Aqui le paso el modelo de iluminacion
                    _effect.Parameters["worldMatrix"].SetValue(world);
                    // World, then view, then projection, matching the row-vector order above;
                    // recomputed per mesh because world differs per bone.
                    _effect.Parameters["worldViewProjectionMatrix"].SetValue(
                                        world * camera.ViewMatrix * camera.ProjectionMatrix);
                    _effect.Parameters["worldInverseTransposeMatrix"].SetValue(
                                      worldInverseTransposeMatrix);
                    //ajustes de luz
                    _effect.Parameters["globalAmbient"].SetValue(globalAmbient.ToVector4());
                    _effect.Parameters["cameraPos"].SetValue(camera.Position);
                    //ajustes de luz cenital
                    _effect.Parameters["light"].StructureMembers["spotInnerCone"].SetValue(spotInnerCone);
                    _effect.Parameters["light"].StructureMembers["spotOuterCone"].SetValue(spotOuterCone);
                    _effect.Parameters["light"].StructureMembers["radius"].SetValue(spotradius);
                    // Direction is fixed to (0, -1, 0); only pos comes from a field.
                    _effect.Parameters["light"].StructureMembers["dir"].SetValue(Vector3.Down);
                    _effect.Parameters["light"].StructureMembers["pos"].SetValue(lightposition);
                    _effect.Parameters["light"].StructureMembers["ambient"].SetValue(lightamb.ToVector4());
                    _effect.Parameters["light"].StructureMembers["diffuse"].SetValue(lightdiff.ToVector4());
                    _effect.Parameters["light"].StructureMembers["specular"].SetValue(lightspec.ToVector4());
                    //ajustes luces del modelo
                    _effect.Parameters["material"].StructureMembers["ambient"].SetValue(materialamb.ToVector4());
                    _effect.Parameters["material"].StructureMembers["diffuse"].SetValue(materialdiff.ToVector4());
                    _effect.Parameters["material"].StructureMembers["emissive"].SetValue(materialemissive.ToVector4());
                    _effect.Parameters["material"].StructureMembers["specular"].SetValue(materialspecular.ToVector4());
                    _effect.Parameters["material"].StructureMembers["shininess"].SetValue(materialshininess);
                    // Texture is chosen per block, colorMap1 here and colorMap2 to colorMap4
                    // later; since the effect object is shared, this assignment is what keeps one
                    // model's texture off another.
                    _effect.Parameters["colorMapTexture"].SetValue(colorMap1);
                }
                //Cada vez que se dibuja, anterior modelo asignado.
                //tranformacion original del modelo
                mesh.Draw();
                //paso efecto shader a la tarjeta de video
                _effect.CommitChanges();
                //Dibujo con el shader

                mesh.Draw();
            }

            #region Pared

            // Same steps as the first block, but for _model2 with _effect1 and colorMap2; the
            // array is sized from _model2's own bone count because bone indices are per model.
            Matrix[] boneTransforms1 = new Matrix[_model2.Bones.Count];
            //Estas transformaciones son importantes para asegurar que el efecto se despliegue bien
            _model2.CopyAbsoluteBoneTransformsTo(boneTransforms1);

            // These repeat the first block's values unchanged; editing them here changes only this
            // model, because each block writes its values just before its meshes draw.
            lightamb = Color.White;
            lightdiff = Color.White;
            lightspec = Color.White;
            globalAmbient = new Color(Color.White.ToVector4());
            materialamb = new Color(new Vector4(0.19225f, 0.19225f, 0.19225f,1));
            materialdiff = new Color(new Vector4(0.50754f, 0.50754f, 0.50754f,1));
            materialemissive = Color.Black;
            materialspecular = new Color(new Vector4(0.508273f, 0.508273f, 0.508273f,1));
            materialshininess = 0.4f * 128;

            spotInnerCone = MathHelper.ToRadians(200);
            spotOuterCone = MathHelper.ToRadians(450);
            spotradius = 20000;

            foreach (ModelMesh mesh in _model2.Meshes)
            {
                foreach (Effect currentEffect in mesh.Effects)
                {
                    _effect1.CurrentTechnique = _effect1.Techniques["PerPixelSpotLighting"];
                    Matrix world = boneTransforms1[mesh.ParentBone.Index] *
                                   Matrix.CreateRotationY(rotacion) *
                                   Matrix.CreateTranslation(traslacion);
                    Matrix worldInverseTransposeMatrix = Matrix.Transpose(Matrix.Invert(world));
                    //Aqui le paso el modelo de iluminacion
                    _effect1.Parameters["worldMatrix"].SetValue(world);
                    _effect1.Parameters["worldViewProjectionMatrix"].SetValue(
                                            world * camera.ViewMatrix * camera.ProjectionMatrix);
                    _effect1.Parameters["worldInverseTransposeMatrix"].SetValue(
                                      worldInverseTransposeMatrix);
                    //ajustes de luz
                    _effect1.Parameters["globalAmbient"].SetValue(globalAmbient.ToVector4());
                    _effect1.Parameters["cameraPos"].SetValue(camera.Position);
                    //ajustes de luz cenital
                    _effect1.Parameters["light"].StructureMembers["spotInnerCone"].SetValue(spotInnerCone);
                    _effect1.Parameters["light"].StructureMembers["spotOuterCone"].SetValue(spotOuterCone);
                    _effect1.Parameters["light"].StructureMembers["radius"].SetValue(spotradius);
                    _effect1.Parameters["light"].StructureMembers["dir"].SetValue(Vector3.Down);
                    _effect1.Parameters["light"].StructureMembers["pos"].SetValue(lightposition);
                    _effect1.Parameters["light"].StructureMembers["ambient"].SetValue(lightamb.ToVector4());
                    _effect1.Parameters["light"].StructureMembers["diffuse"].SetValue(lightdiff.ToVector4());
                    _effect1.Parameters["light"].StructureMembers["specular"].SetValue(lightspec.ToVector4());
                    //ajustes luces del modelo
                    _effect1.Parameters["material"].StructureMembers["ambient"].SetValue(materialamb.ToVector4());
                    _effect1.Parameters["material"].StructureMembers["diffuse"].SetValue(materialdiff.ToVector4());
                    _effect1.Parameters["material"].StructureMembers["emissive"].SetValue(materialemissive.ToVector4());
                    _effect1.Parameters["material"].StructureMembers["specular"].SetValue(materialspecular.ToVector4());
                    _effect1.Parameters["material"].StructureMembers["shininess"].SetValue(materialshininess);
                    _effect1.Parameters["colorMapTexture"].SetValue(colorMap2);
                }
                //Cada vez que se dibuja, anterior modelo asignado.
                //tranformacion original del modelo
                mesh.Draw();
                //paso efecto shader a la tarjeta de video
                _effect1.CommitChanges();
                //Dibujo con el shader
                mesh.Draw();
            }
            #endregion
            #region Escaleras

            // Third block: _model3 with _effect2 and colorMap3, otherwise identical to the
            // previous block.
            Matrix[] boneTransforms2 = new Matrix[_model3.Bones.Count];
            //Estas transformaciones son importantes para asegurar que el efecto se despliegue bien
            _model3.CopyAbsoluteBoneTransformsTo(boneTransforms2);

            lightamb = Color.White;
            lightdiff = Color.White;
            lightspec = Color.White;
            globalAmbient = new Color(Color.White.ToVector4());
            materialamb = new Color(new Vector4(0.19225f, 0.19225f, 0.19225f,1));
            materialdiff = new Color(new Vector4(0.50754f, 0.50754f, 0.50754f,1));
            materialemissive = Color.Black;
            materialspecular = new Color(new Vector4(0.508273f, 0.508273f, 0.508273f,1));
            materialshininess = 0.4f * 128;

            spotInnerCone = MathHelper.ToRadians(200);
            spotOuterCone = MathHelper.ToRadians(450);
            spotradius = 20000;

            foreach (ModelMesh mesh in _model3.Meshes)
            {
                foreach (Effect currentEffect in mesh.Effects)
                {
                    _effect2.CurrentTechnique = _effect2.Techniques["PerPixelSpotLighting"];
                    Matrix world = boneTransforms2[mesh.ParentBone.Index] *
                                   Matrix.CreateRotationY(rotacion) *
                                   Matrix.CreateTranslation(traslacion);
                    Matrix worldInverseTransposeMatrix = Matrix.Transpose(Matrix.Invert(world));
                    //Aqui le paso el modelo de iluminacion
                    _effect2.Parameters["worldMatrix"].SetValue(world);
                    _effect2.Parameters["worldViewProjectionMatrix"].SetValue(
                                        world * camera.ViewMatrix * camera.ProjectionMatrix);
                    _effect2.Parameters["worldInverseTransposeMatrix"].SetValue(
                                      worldInverseTransposeMatrix);
                    //ajustes de luz
                    _effect2.Parameters["globalAmbient"].SetValue(globalAmbient.ToVector4());
                    _effect2.Parameters["cameraPos"].SetValue(camera.Position);
                    //ajustes de luz cenital
                    _effect2.Parameters["light"].StructureMembers["spotInnerCone"].SetValue(spotInnerCone);
                    _effect2.Parameters["light"].StructureMembers["spotOuterCone"].SetValue(spotOuterCone);
                    _effect2.Parameters["light"].StructureMembers["radius"].SetValue(spotradius);
                    _effect2.Parameters["light"].StructureMembers["dir"].SetValue(Vector3.Down);
                    _effect2.Parameters["light"].StructureMembers["pos"].SetValue(lightposition);
                    _effect2.Parameters["light"].StructureMembers["ambient"].SetValue(lightamb.ToVector4());
                    _effect2.Parameters["light"].StructureMembers["diffuse"].SetValue(lightdiff.ToVector4());
                    _effect2.Parameters["light"].StructureMembers["specular"].SetValue(lightspec.ToVector4());
                    //ajustes luces del modelo
                    _effect2.Parameters["material"].StructureMembers["ambient"].SetValue(materialamb.ToVector4());
                    _effect2.Parameters["material"].StructureMembers["diffuse"].SetValue(materialdiff.ToVector4());
                    _effect2.Parameters["material"].StructureMembers["emissive"].SetValue(materialemissive.ToVector4());
                    _effect2.Parameters["material"].StructureMembers["specular"].SetValue(materialspecular.ToVector4());
                    _effect2.Parameters["material"].StructureMembers["shininess"].SetValue(materialshininess);
                    _effect2.Parameters["colorMapTexture"].SetValue(colorMap3);
                }
                //Cada vez que se dibuja, anterior modelo asignado.
                //tranformacion original del modelo
                mesh.Draw();
                //paso efecto shader a la tarjeta de video
                _effect2.CommitChanges();
                //Dibujo con el shader
                mesh.Draw();
            }
            #endregion

            #region venetanas

            // Fourth block: _model4 with _effect3 and colorMap4, otherwise identical to the
            // others.
            Matrix[] boneTransforms3 = new Matrix[_model4.Bones.Count];
            //Estas transformaciones son importantes para asegurar que el efecto se despliegue bien
            _model4.CopyAbsoluteBoneTransformsTo(boneTransforms3);

            lightamb = Color.White;
            lightdiff = Color.White;
            lightspec = Color.White;
            globalAmbient = new Color(Color.White.ToVector4());
            materialamb = new Color(new Vector4(0.19225f, 0.19225f, 0.19225f,1));
            materialdiff = new Color(new Vector4(0.50754f, 0.50754f, 0.50754f,1));
            materialemissive = Color.Black;
            materialspecular = new Color(new Vector4(0.508273f, 0.508273f, 0.508273f,1));
            materialshininess = 0.4f * 128;

            spotInnerCone = MathHelper.ToRadians(200);
            spotOuterCone = MathHelper.ToRadians(450);
            spotradius = 20000;

            foreach (ModelMesh mesh in _model4.Meshes)
            {
                foreach (Effect currentEffect in mesh.Effects)
                {
                    _effect3.CurrentTechnique = _effect3.Techniques["PerPixelSpotLighting"];
                    Matrix world = boneTransforms3[mesh.ParentBone.Index] *
                                   Matrix.CreateRotationY(rotacion) *
                                   Matrix.CreateTranslation(traslacion);
                    Matrix worldInverseTransposeMatrix = Matrix.Transpose(Matrix.Invert(world));
                    //Aqui le paso el modelo de iluminacion
                    _effect3.Parameters["worldMatrix"].SetValue(world);
                    _effect3.Parameters["worldViewProjectionMatrix"].SetValue(
                                        world * camera.ViewMatrix * camera.ProjectionMatrix);
                    _effect3.Parameters["worldInverseTransposeMatrix"].SetValue(
                                      worldInverseTransposeMatrix);
                    //ajustes de luz
                    _effect3.Parameters["globalAmbient"].SetValue(globalAmbient.ToVector4());
                    _effect3.Parameters["cameraPos"].SetValue(camera.Position);
                    //ajustes de luz cenital
                    _effect3.Parameters["light"].StructureMembers["spotInnerCone"].SetValue(spotInnerCone);
                    _effect3.Parameters["light"].StructureMembers["spotOuterCone"].SetValue(spotOuterCone);
                    _effect3.Parameters["light"].StructureMembers["radius"].SetValue(spotradius);
                    _effect3.Parameters["light"].StructureMembers["dir"].SetValue(Vector3.Down);
                    _effect3.Parameters["light"].StructureMembers["pos"].SetValue(lightposition);
                    _effect3.Parameters["light"].StructureMembers["ambient"].SetValue(lightamb.ToVector4());
                    _effect3.Parameters["light"].StructureMembers["diffuse"].SetValue(lightdiff.ToVector4());
                    _effect3.Parameters["light"].StructureMembers["specular"].SetValue(lightspec.ToVector4());
                    //ajustes luces del modelo
                    _effect3.Parameters["material"].StructureMembers["ambient"].SetValue(materialamb.ToVector4());
                    _effect3.Parameters["material"].StructureMembers["diffuse"].SetValue(materialdiff.ToVector4());
                    _effect3.Parameters["material"].StructureMembers["emissive"].SetValue(materialemissive.ToVector4());
                    _effect3.Parameters["material"].StructureMembers["specular"].SetValue(materialspecular.ToVector4());
                    _effect3.Parameters["material"].StructureMembers["shininess"].SetValue(materialshininess);
                    _effect3.Parameters["colorMapTexture"].SetValue(colorMap4);
                }
                //Cada vez que se dibuja, anterior modelo asignado.
                //tranformacion original del modelo
                mesh.Draw();
                //paso efecto shader a la tarjeta de video
                _effect3.CommitChanges();
                //Dibujo con el shader

                mesh.Draw();
            }
            #endregion



            base.Draw(gameTime);
        }

        /// <summary>
        /// Builds a unit view direction from the camera's heading and pitch in degrees. Each angle
        /// is multiplied by pi/180 and passed as yaw and pitch with zero roll, then Vector3.Forward
        /// (0, 0, -1) is rotated by that matrix. For heading 90 and pitch 0, a yaw of pi/2 turns
        /// (0, 0, -1) into (-1, 0, 0). Normalize keeps the length at 1 whatever rounding the
        /// rotation adds.
        /// </summary>
        private Vector3 GetViewDirection()
        {
            // Create a transformation matrix from our pitch and heading.
            Matrix heading = Matrix.CreateFromYawPitchRoll(camera.HeadingDegrees * MathHelper.Pi / 180, camera.PitchDegrees * MathHelper.Pi / 180, 0);

            // Transform the direction the camera is facing by this rotation matrix.
            return Vector3.Normalize(Vector3.Transform(Vector3.Forward, heading)) * 1f;
        }

        // XNA 3.1's GameComponent.Dispose took the component off Game.Components; MonoGame's does not.
        protected override void Dispose(bool disposing)
        {
            // The component is removed only on an explicit Dispose (disposing true), after which
            // it gets no more Update or Draw calls; the finalizer path skips this, since other
            // managed objects must not be touched from a finalizer.
            if (disposing)
                Game.Components.Remove(this);
            base.Dispose(disposing);
        }
    }
}
