/*
 * Loads one enemy tank model and draws it at a caller-given world matrix with BasicEffect default
 * lighting, turning its turret bone by the public angle rotaciontorreta3. Load must run before
 * Draw, because it fetches the model, sizes the bone array and caches the Torreta bone that Draw
 * rewrites on each call.
 */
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
    /// Simple model of an enemy tank with a turret that can rotate.
    /// </summary>
    public class Tank3
    {
        #region Fields
        public float rotacionpiernasrobot = 0;
        public float wheelrotacion1 = 0;

        Model tankModel; // tankModel
        /// <summary>
        /// Turret angle in radians about the turret bone's Z axis; callers set it and Draw reads
        /// it.
        /// </summary>
        public float rotaciontorreta3 = 0;
        ModelBone leftFrontWheelBone;
        ModelBone rightFrontWheelBone;
        Matrix leftFrontWheelTransform;
        Matrix rightFrontWheelTransform;
        Matrix[] boneTransforms;

        ModelBone leftpiernarobotbone;
        ModelBone rightpiernarobotbone;
        Matrix leftpiernarobotTransform;
        Matrix rightpiernarobotTransform;
        ModelBone Torreta; //Bone Torreta
        Matrix TorretaTransform;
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
            tankModel = content.Load<Model>("Models\\tankenemy3");
            boneTransforms = new Matrix[tankModel.Bones.Count];
            // Looked up by name, so this fails if the model has no bone called Torreta.
            Torreta = tankModel.Bones["Torreta"];
            TorretaTransform = Torreta.Transform;
        }

        /// <summary>
        /// Called when the tank is to draw itself.
        /// </summary>
        public void Draw(Matrix world, Matrix view, Matrix projection)
        {
            // Setting the root bone to world puts the caller's placement into every absolute
            // transform copied below.
            tankModel.Root.Transform = world;


            // Each bone's absolute matrix is its own transform times its parents' up to the root.
            // The turret transform assigned next rotates about Z by rotaciontorreta3, lifts by 8,
            // then scales by 0.7, which also shrinks the lift to 5.6.
            tankModel.CopyAbsoluteBoneTransformsTo(boneTransforms);

            //assign transform
            Torreta.Transform = Matrix.CreateRotationX(0f) * 
                Matrix.CreateRotationZ(rotaciontorreta3) * 
                Matrix.CreateTranslation(0, 8, 0)* Matrix.CreateScale(.7f);

            // Draw the model.
            foreach (ModelMesh mesh in tankModel.Meshes)
            {
                // The foreach cast throws if a mesh carries any effect other than BasicEffect.
                foreach (BasicEffect effect in mesh.Effects)
                {
                    effect.World = boneTransforms[mesh.ParentBone.Index];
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
