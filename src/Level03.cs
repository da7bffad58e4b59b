using Microsoft.Xna.Framework;

namespace Combat_tanks
{
    /// <summary>
    /// Level 3: drawn as Level02 is, from the models Models\Nivel05_1 to _4.
    /// </summary>
    public class Level03 : Level02
    {
        public Level03(Game game, ref FirstPersonCamera camera)
            : base(game, ref camera, "05")
        {
        }
    }
}
