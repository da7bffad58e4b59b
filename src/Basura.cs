/*
 * Draws one level model at the world origin with no rotation, using the camera field's view and
 * projection matrices. Load must be called with a content manager before the first Draw, since
 * Draw reads the model without a null check.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Content;


namespace Combat_tanks
{
    #region Basura
    public class Basura : Microsoft.Xna.Framework.DrawableGameComponent
    {
        #region variables
        Model Nivel00;
        FirstPersonCamera camera;

        #endregion

        public Basura(Game game)
            : base(game)
        {
        }

        public override void Initialize()
        {
            base.Initialize();
        }

        public void Load(ContentManager content)
        {
            #region cargar
            Nivel00 = content.Load<Model>(@"Models\Nivel00");
            #endregion
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
        }


        public override void Draw(GameTime gameTime)
        {
            #region Dibujar
            Vector3 modelPosition = Vector3.Zero;
            float modelRotation = 0.0f;


            // Absolute bone transforms place each mesh relative to the model root rather than to
            // its parent bone.
            Matrix[] transforms = new Matrix[Nivel00.Bones.Count];
            Nivel00.CopyAbsoluteBoneTransformsTo(transforms);

            foreach (ModelMesh mesh in Nivel00.Meshes)
            {
                // The foreach casts every effect to BasicEffect, so a mesh using another effect
                // type throws InvalidCastException.
                foreach (BasicEffect effect in mesh.Effects)
                {
                    effect.EnableDefaultLighting();
                    // The bone transform comes first, then a Y rotation about the origin, then the
                    // move; with zero rotation and position the world is just the bone transform.
                    effect.World = transforms[mesh.ParentBone.Index] *
                        Matrix.CreateRotationY(modelRotation)
                        * Matrix.CreateTranslation(modelPosition);

                    effect.View = camera.ViewMatrix;
                    effect.Projection = camera.ProjectionMatrix;

                }
                mesh.Draw();
            }


            base.Draw(gameTime);
            #endregion
        }
    }
    #endregion
}
