/*
 * Draws a bar gauge from one texture whose halves hold a background strip and a fill strip. The
 * image's longer side decides the split: top and bottom halves when it is wider than tall,
 * otherwise left and right halves. Valor runs from 0 to 1000 and sets how much of the fill strip
 * is shown, and Inversa picks which end it shrinks from. Imagen must be set before LoadContent
 * loads the texture, and Centrar uses the sizes read there.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

namespace Combat_tanks
{
    public class Bars : Microsoft.Xna.Framework.DrawableGameComponent
    {
        #region variables
        SpriteBatch sb;
        Texture2D img;
        Vector2 pos;
        int imgh, imgw;
        string file;
        int valor;
        bool horizontal;
        bool inversa = false;
        Rectangle rec1, rec2;

        public int Valor
        {
            set { valor = value; }
            get { return valor; }
        }

        public Vector2 Posicion
        {
            set { pos = value; }
            get { return pos; }
        }
        public string Imagen
        {
            get { return file; }
            set { file = value; }
        }
        public bool Inversa
        {
            get { return inversa; }
            set { inversa = value; }
        }
        #endregion

        #region métodos
        /// <summary>
        /// Uses the image size stored by LoadContent, so before that runs both sizes are zero and
        /// the bar's corner, not its middle, lands at the screen centre.
        /// </summary>
        public void Centrar()
        {
            pos = new Vector2(
            base.GraphicsDevice.Viewport.Width / 2 - imgw / 2,
            base.GraphicsDevice.Viewport.Height / 2 - imgh / 2);
        }

        #endregion

        #region Bars
        public Bars(Game game)
            : base(game)
        {
            file = "Barra1";
            pos = Vector2.Zero;
            valor = 1000;
        }

        protected override void LoadContent()
        {
            // Create a new SpriteBatch, which can be used to draw textures.
            sb = new SpriteBatch(base.GraphicsDevice);
            img = base.Game.Content.Load<Texture2D>(file);
            imgh = img.Height;
            imgw = img.Width;

            // A square image falls to the else branch and is treated as vertical.
            if (imgw > imgh)
            {
                horizontal = true;
            }
            else
            {
                horizontal = false;
            }

            base.LoadContent();
        }

        public override void Draw(GameTime gameTime)
        {
            sb.Begin();
            // The clamp writes back to the field, so Valor returns the clamped value after the
            // first Draw.
            if (valor < 0) valor = 0;
            if (valor > 1000) valor = 1000;
            float x, y;
            int lado;
            x = pos.X; y = pos.Y;
            if (horizontal)
            {

                // lado is the hidden length. For valor 750 and imgw 200, lado = 250 * 200 / 1000 =
                // 50, so 150 pixels of fill show; inverted, the source starts at 50 and is drawn
                // 50 pixels right, keeping the right end fixed.
                lado = (1000 - valor) * imgw / 1000;
                if (!inversa)
                {
                    rec1 = new Rectangle(0, imgh / 2, imgw, imgh / 2);
                    rec2 = new Rectangle(0, 0, imgw - lado, imgh / 2);
                }
                else
                {
                    rec1 = new Rectangle(0, imgh / 2, imgw, imgh / 2);
                    rec2 = new Rectangle(lado, 0, imgw - lado, imgh / 2);
                    x = pos.X + lado;
                }
            }
            else
            {

                // Not inverted, the top lado rows are cut and the strip is drawn lado lower, so it
                // drains from the top; inverted, the bottom rows are cut instead.
                lado = (1000 - valor) * imgh / 1000;
                if (!inversa)
                {
                    rec1 = new Rectangle(imgw / 2, 0, imgw / 2, imgh);
                    rec2 = new Rectangle(0, lado, imgw / 2, imgh - lado);
                    y = pos.Y + lado;
                }
                else
                {
                    rec1 = new Rectangle(imgw / 2, 0, imgw / 2, imgh);
                    rec2 = new Rectangle(0, 0, imgw / 2, imgh - lado);
                }
            }
            // The full background half is drawn first at pos so the partial fill half overlays it.
            sb.Draw(img, pos, rec1, Color.White);
            sb.Draw(img, new Vector2(x, y), rec2, Color.White);
            sb.End();

            base.Draw(gameTime);
        }
        #endregion
    }
}
