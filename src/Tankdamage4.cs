/*
 * Loads a damaged tank model and draws it with world, view and projection matrices supplied by the
 * caller. Load must run first: it loads the model and sizes the bone transform array that Draw
 * fills. Draw sets the model's root transform to the given world matrix, so the absolute transform
 * of every bone already includes the world placement.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

namespace Combat_tanks
{
    #region Tank
    public class Tankdamage4
    {
        #region variables
        Model tankModel;

        ModelBone leftFrontWheelBone;
        ModelBone rightFrontWheelBone;
        Matrix leftFrontWheelTransform;
        Matrix rightFrontWheelTransform;
        Matrix[] boneTransforms;

        ModelBone leftpiernarobotbone;
        ModelBone rightpiernarobotbone;
        Matrix leftpiernarobotTransform;
        Matrix rightpiernarobotTransform;

        float wheelRotationValue;
        public float rotacionpiernasrobot = 0.0f;
        public float wheelrotacion1 = 0.0f;

        #endregion

        #region métodos

        public float WheelRotation
        {
            set { wheelRotationValue = value; }
            get { return wheelRotationValue; }
        }

        #endregion

        #region Load
        public void Load(ContentManager content)
        {
            //TANK MODEL PARA EL DAÑO
            tankModel = content.Load<Model>(@"Models\Tankdamage1");
            // Sized once to the bone count and reused by every Draw instead of being allocated
            // each frame.
            boneTransforms = new Matrix[tankModel.Bones.Count];
        }
        #endregion

        #region Draw
        public void Draw(Matrix world, Matrix view, Matrix projection)
        {
            // This changes the loaded Model object itself, so its root keeps the last world matrix
            // passed in.
            tankModel.Root.Transform = world;

            // Fills the array with each bone's transform combined up to the root, which now
            // includes the world matrix.
            tankModel.CopyAbsoluteBoneTransformsTo(boneTransforms);
            foreach (ModelMesh mesh in tankModel.Meshes)
            {
                // Each effect is cast to BasicEffect, so an effect of another type throws
                // InvalidCastException.
                foreach (BasicEffect effect in mesh.Effects)
                {
                    // The scale is applied before the world transform in the bone matrix, so only
                    // the model shrinks and its position stays where the caller placed it.
                    effect.World = Matrix.CreateScale(.7f) * boneTransforms[mesh.ParentBone.Index];
                    effect.View = view;
                    effect.Projection = projection;
                    // Default lighting is switched on again for every effect on every Draw.
                    effect.EnableDefaultLighting();
                }
                mesh.Draw();
            }
        }
        #endregion
    }
    #endregion
}
