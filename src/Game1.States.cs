/*
 * Declares, as part of Game1, the public GameState enum naming screens, levels and menus, and a
 * private controlniveles enum that only Game1 can use.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Content;

namespace Combat_tanks
{
    #region definición de clase
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        #region variables

        /// <summary>
        /// Members get consecutive integers from 0 in declared order, so inserting or reordering
        /// names changes the number behind every later member.
        /// </summary>
        public enum GameState { START, LEVEL_CHANGE, OPCION1, OPCION2, OPCION3, END, LEVEL00, LEVEL01, LEVEL02, VIDEO1, LEVEL03, LEVEL04, LEVEL05, LEVEL06, LEVEL07, LEVEL08, LEVEL09, LEVEL10, FINAL, ESTADISTICAS, LOBBY, MENU, DEAD, TRIAL, OTHER, HIGHSCORE, DEAD1 }

        #endregion

        #region control de niveles
        /// <summary>
        /// Private, so it is visible only inside Game1.
        /// </summary>
        private enum controlniveles
        {
            Control,
            Cero,
            Primero,
            segundo,
            tercero,
            cuarto,
            quinto,
            sexto,
            septimo,
            octavo,
            noveno,
            decimo,
            final,
            load,
        }
        #endregion
    }
    #endregion
}
