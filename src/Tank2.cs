/*
 * Loads the enemy tank model, keeps its turret bone and draws every mesh with BasicEffect and
 * default lighting. Load must run before Draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;


namespace Combat_tanks
{
    public class Tank2
    {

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

        ModelBone Torreta;
        Matrix TorretaTransform;

        public float WheelRotation { get => wheelRotationValue; set => wheelRotationValue = value; }

        float wheelRotationValue = 0;
        public float rotacionpiernasrobot = 0;
        public float wheelrotacion1 = 0;
        public float rotaciontorreta2 = 0;

        public void Load(ContentManager content)
        {
            tankModel = content.Load<Model>(@"Models\tankenemy2");
            // The array is sized once to the bone count and reused on every Draw.
            boneTransforms = new Matrix[tankModel.Bones.Count];
            Torreta = tankModel.Bones["Torreta"];
            TorretaTransform = Torreta.Transform;

        }

        public void Draw(Matrix world, Matrix view, Matrix projection)
        {
            // Setting the root bone to the world matrix carries every child bone along with the
            // tank.
            tankModel.Root.Transform = world;
            tankModel.CopyAbsoluteBoneTransformsTo(boneTransforms);
            // Spins the turret about Z, lifts it 8 units, then scales the result by 0.7. Because
            // the scale comes last, the lift ends up as 5.6.
            Torreta.Transform = Matrix.CreateRotationX(0) * Matrix.CreateRotationZ(rotaciontorreta2) * Matrix.CreateTranslation(0,8,0) * Matrix.CreateScale(0.7f);


            foreach (ModelMesh mesh in tankModel.Meshes)
            {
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
    }
}
