#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace Combat_tanks
{
    /// <summary>
    /// Simple model of a damaged tank.
    /// </summary>
    public class Tankdamage1
    {
        #region Fields
        /// <summary>
        /// Public and never read inside this class.
        /// </summary>
        public float rotacionpiernasrobot = 0;
        public float wheelrotacion1 = 0;
        Model tankModel; // tankModel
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
        #endregion
        #region Properties
        /// <summary>
        /// The rotation amount of the tank wheels.
        /// </summary>
        public float WheelRotation
        {
            get { return wheelRotationValue; }
            set { wheelRotationValue = value; }
        }
        #endregion
        #region Game Loop

        /// <summary>
        /// Loads the tank model
        /// </summary>
        public void Load(ContentManager content)
        {
            // Must be called before Draw, which uses the model and the bone array created here.
            tankModel = content.Load<Model>("Models\\Tankdamage");
            boneTransforms = new Matrix[tankModel.Bones.Count];
        }

        /// <summary>
        /// Called when the tank is to draw itself.
        /// </summary>
        public void Draw(Matrix world, Matrix view, Matrix projection)
        {

            tankModel.Root.Transform = world;


            tankModel.CopyAbsoluteBoneTransformsTo(boneTransforms);
            // Draw the model.
            foreach (ModelMesh mesh in tankModel.Meshes)
            {
                foreach (BasicEffect effect in mesh.Effects)
                {
                    // The scale is applied before the absolute transform, so a tank placed at
                    // x=100 is drawn at x=100.
                    effect.World = Matrix.CreateScale(.7f)*boneTransforms[mesh.ParentBone.Index];
                    effect.View = view;
                    effect.Projection = projection;
                    effect.EnableDefaultLighting();
                }
                mesh.Draw();
            }
        }
        #endregion
    }
}
