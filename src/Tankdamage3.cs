using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Combat_tanks
{
    /// <summary>
    /// Damaged tank model. The game only loads it; it is never drawn.
    /// </summary>
    public class Tankdamage3
    {
        Model tankModel;

        public void Load(ContentManager content)
        {
            tankModel = content.Load<Model>(@"Models\Tankdamage1");
        }
    }
}
