/*
 * Declares a plain data holder for game entities and a particle system subclass whose settings
 * describe big, slow, gray smoke puffs blended additively.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.GamerServices;
using ProjectMercury;
using ProjectMercury.Renderers;

namespace Combat_tanks
{
    // Clase General
    class GameObject
    {
        public Model model;
        /// <summary>
        /// A new object starts far down the negative Z axis, at -25000, and is not alive until
        /// other code sets alive.
        /// </summary>
        public Vector3 position = new Vector3(0, 0, -25000);
        public Vector3 rotation = Vector3.Zero;
        public float scale = 1;
        public Vector3 velocity = Vector3.Zero;
        public int rotation1;
        public bool alive = false;
    }

    class Firemissile : ParticleSystem
    {
        Random r;
        public Firemissile(Game game, ContentManager content)
            : base(game, content)
        {
        }
        /// <summary>
        /// Fills in the settings object handed in by the base class. Sizes shrink over a particle's
        /// life, from between 200 and 300 at start to between 50 and 80 at end.
        /// </summary>
        protected override void InitializeSettings(ParticleSettings settings)
        {
            settings.TextureName = "smoke";

            settings.MaxParticles = 6000;

            settings.Duration = TimeSpan.FromSeconds(15);

            settings.DurationRandomness = 2;

            settings.MinHorizontalVelocity = 0;
            settings.MaxHorizontalVelocity = 15;
            settings.MinVerticalVelocity =   15;
            settings.MaxVerticalVelocity =   30;

            settings.Gravity = new Vector3(  20,   -5,   0);

            settings.MinColor = Color.LightGray;
            // Lerp(0, 255, 0.5f) gives 127.5, and the int cast truncates it to 127, so MaxColor is
            // (127,127,127) with full alpha.
            settings.MaxColor =new Color((int)MathHelper.Lerp(0, 255, 0.5f), (int)MathHelper.Lerp(0, 255, 0.5f), (int)MathHelper.Lerp(0, 255, 0.5f));

            settings.MinStartSize =  200;
            settings.MaxStartSize =  300;
            settings.MinEndSize  =   50;
            settings.MaxEndSize  =   80;


            // SourceAlpha with One is additive blending: each particle adds its alpha-weighted
            // color to what is already drawn, so overlapping puffs brighten.
            settings.SourceBlend      =Blend.SourceAlpha;
            settings.DestinationBlend =Blend.One;


        }


    }
}
