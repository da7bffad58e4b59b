/*
 * Loads and draws a tank model whose turret bone can be turned about its local Z axis. Load must
 * run before Draw: it fetches the model, sizes the bone-transform buffer and looks up the turret
 * bone. Draw places every mesh by its absolute bone transform and lights it with BasicEffect.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace Combat_tanks
{
    public class Tank1
    {
        Model tankModel;
        float wheelRotationValue;
        public float rotacionpiernasrobot = 0f;
        public float wheelrotacion1 = 0f;
        /// <summary>
        /// Turret angle in radians, set by the caller and read by Draw through CreateRotationZ.
        /// </summary>
        public float rotaciontorreta1 = 0f;

        ModelBone leftFrontWheelBone;
        ModelBone rightFrontWheelBone;
        Matrix leftFrontWheelTransform;
        Matrix rightFrontWheelTransform;
        public float WheelRotation
        {
            get { return wheelRotationValue; }
            set { wheelRotationValue = value; }
        }

        ModelBone leftpiernarobotbone;
        ModelBone rightpiernarobotbone;
        Matrix leftpiernarobotTransform;
        Matrix rightpiernarobotTransform;

        ModelBone Torreta1;
        Matrix TorretaTransform1;

        Matrix[] boneTransforms;

        public void  Load(ContentManager content)
        {
            tankModel = content.Load<Model>("Models\\tankenemy1");
            // Allocated once for the model's bone count and reused by every Draw call.
            boneTransforms = new Matrix[tankModel.Bones.Count];
            // The bone collection's name indexer throws if the model has no bone named Torreta1.
            Torreta1 = tankModel.Bones["Torreta1"];
            TorretaTransform1 = Torreta1.Transform;
        }
        

        public void  Draw(Matrix world, Matrix view, Matrix projection)
        {
            // Placing the whole tank through the root bone makes CopyAbsoluteBoneTransformsTo fold
            // world into every bone, so effect.World needs no further multiply.
            tankModel.Root.Transform = world;
            tankModel.CopyAbsoluteBoneTransformsTo(boneTransforms);
        
            // Set after the copy above, so this pose only reaches boneTransforms on the next Draw.
            // Scale follows translation, so the 8-unit lift becomes 5.6.
            Torreta1.Transform = Matrix.CreateRotationX(0)*Matrix.CreateRotationZ(rotaciontorreta1) * Matrix.CreateTranslation(0, 8, 0) * Matrix.CreateScale(.7f);
            foreach (ModelMesh mesh in tankModel.Meshes)
            {
                
                // Every mesh part must use BasicEffect, or this cast throws.
                foreach(BasicEffect effect in mesh.Effects)
                {
                    effect.World = boneTransforms[mesh.ParentBone.Index];
                    effect.View = view;
                    effect.Projection = projection;
                    effect.EnableDefaultLighting();
                   
                }
                mesh.Draw();
            }
            
        }
      
                           
    }
}
