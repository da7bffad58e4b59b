using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Combat_tanks
{
    /// <summary>
    /// The first enemy tank, drawn at tankposition. Its "Torreta" bone is turned about Z by
    /// rotaciontorreta, which is also the heading the tank moves and fires along.
    /// </summary>
    public class Tank
    {
        Model tankModel;
        ModelBone Torreta;
        Matrix[] boneTransforms;
        public float rotaciontorreta = 0;

        public void Load(ContentManager content)
        {
            tankModel = content.Load<Model>(@"Models\Tankenemy");
            boneTransforms = new Matrix[tankModel.Bones.Count];
            // Throws if the model has no bone named "Torreta".
            Torreta = tankModel.Bones["Torreta"];
        }

        public void Draw(Matrix world, Matrix view, Matrix projection)
        {
            tankModel.Root.Transform = world;
            // As in the other tanks, the absolute transforms are copied before the turret bone
            // is set, so a new turret angle shows from the next Draw on.
            tankModel.CopyAbsoluteBoneTransformsTo(boneTransforms);
            Torreta.Transform = Matrix.CreateRotationZ(rotaciontorreta) * Matrix.CreateTranslation(0, 8, 0) * Matrix.CreateScale(0.7f);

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
