/*
 * Draws one frame for whichever screen currentGameState selects. It first clears to cornflower
 * blue, points the six particle systems at the camera and runs base.Draw. Each state has its own
 * independent if block, so a block that reassigns currentGameState (DEAD1 and DEAD do) can start a
 * later block in the same call. Menu screens clear again and draw a background plus text whose
 * colour follows mAlphaValue fields; level screens draw depth-tested 3D models, a HUD with a
 * turning radar, then particle effects. A storage warning, two additive blood overlays, level
 * reminders and the pause menu follow in that fixed order, each able to cover what came before.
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
using Microsoft.Xna.Framework.Storage;

using ProjectMercury;
using ProjectMercury.Renderers;
using ProjectMercury.Emitters; 

#endregion

namespace Combat_tanks
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {

        protected override void Draw(GameTime gameTime)
        {
            // The sky gets Visible, Theta 5049.5 and DrawOrder 1 at the start of every frame. The
            // level blocks later overwrite Theta with 5049.9, but they run after base.Draw, and
            // this line sets it back before the next base.Draw.
            sky.Visible = true;
            sky.Theta = 5049.5f;
            sky.DrawOrder = 1;
            // Clearing before base.Draw gives whatever base.Draw renders a fresh colour and depth
            // buffer. Most menu screens clear a second time further down, which discards that
            // output for them.
            GraphicsDevice.Clear(Color.CornflowerBlue);
            // Setup the camera.
            Matrix worldMatrix = Matrix.CreateTranslation(0, -25f, 0f); // 3d world is translated down by 25 units.
            // All six particle systems receive the same world matrix and the camera's combined
            // view-projection, so they render from one shared viewpoint; any new particle system
            // would need the same call to share it.
            explosionParticles.SetCamera(worldMatrix, camera.ViewProjectionMatrix);
            explosionSmokeParticles.SetCamera(worldMatrix, camera.ViewProjectionMatrix);
            projectileTrailParticles.SetCamera(worldMatrix, camera.ViewProjectionMatrix);
            smokePlumeParticles.SetCamera(worldMatrix, camera.ViewProjectionMatrix);
            fireParticles.SetCamera(worldMatrix, camera.ViewProjectionMatrix);
            firemissileparticles.SetCamera(worldMatrix, camera.ViewProjectionMatrix);

            // base.Draw sits after the camera setup and before every state block, so anything a
            // state block draws lands on top of it unless that block clears the device first.
            base.Draw(gameTime);

            // The states are tested with separate if statements rather than else-if. A block that
            // assigns currentGameState therefore lets any matching block further down run in this
            // same call, which the DEAD1 branch relies on.
            if (currentGameState == GameState.TRIAL)
            {
               
                // Clearing to black after base.Draw throws away everything drawn so far this
                // frame, leaving the trial screen with only its own sprites.
                GraphicsDevice.Clear(Color.Black);

                // controlvibration is reset and both gamepad motors are set to zero for
                // usuarioconectado, so no rumble set earlier keeps going while the trial prompt is
                // up.
                controlvibration = 0;
                GamePad.SetVibration(usuarioconectado, 0f, 0f);

                // The background has its own Begin/End pair ahead of the text batch, so it is
                // fully submitted before any text and the text always lands on top regardless of
                // sort mode.
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend,SpriteSortMode.FrontToBack,SaveStateMode.SaveState);

                // The background is stretched to the full window rectangle whatever its own pixel
                // size, so a 1280 by 720 window gets a 1280 by 720 image.
                spriteBatch.Draw(background, new Rectangle(0, 0, windowWidth, windowHeight), Color.White);

                spriteBatch.End();

                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack,SaveStateMode.SaveState);

               
                // mAlphaValue30 works as a flag here: the buy line is drawn only when it equals
                // exactly 180, and any other value, 255 included, hides it.
                if (mAlphaValue30 == 180)
                {
                    string line1 = "Press X to Buy now";
                    spriteBatch.DrawString(spritefontmenu, line1, new Vector2((windowWidth / 2) - 250, (windowHeight / 2) - 100), Color.Blue);

                    
                }

                // The lobby line follows the same exact-180 rule through mAlphaValue31 and sits 50
                // pixels below the buy line, at the same x offset.
                if (mAlphaValue31 == 180)
                {
                    string line1 = "Press B to go Lobby ";
                    spriteBatch.DrawString(spritefontmenu, line1, new Vector2((windowWidth / 2) - 250, (windowHeight / 2) - 50), Color.Red);

                    
                }

                // One End closes both optional strings; if neither flag is 180 the batch is empty
                // and only the background shows.
                spriteBatch.End();
            }


            // The lobby block runs every frame the lobby is shown, so each reset inside it is
            // repeated on every frame rather than applied once on entry.
            if (currentGameState == GameState.LOBBY)
            {
                // Both tankpositiondamage vectors are reset to (0, -10000, 0) on every lobby
                // frame, so a level started from here begins with them at that point rather than
                // wherever play left them.
                tankpositiondamage = new Vector3(0, -10000, 0);
                tankpositiondamage1 = new Vector3(0, -10000, 0);

                // mAlphaValue13 and mAlphaValue29 are the alphas the level reminder lines read
                // near the end of this method; zeroing them here makes those lines fully
                // transparent.
                mAlphaValue10 = 0;
                mAlphaValue13 = 0;
                mAlphaValue29 = 0;

                // The Aqua clear also wipes the base.Draw output; the full-window background drawn
                // next covers it wherever the texture is opaque.
                GraphicsDevice.Clear(Color.Aqua);
               

                mAlphaValue10 = 0;
                

                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack,SaveStateMode.SaveState);

                spriteBatch.Draw(background, new Rectangle(0, 0, windowWidth, windowHeight), Color.White);

                spriteBatch.End();

                // controlstorage chooses what sits on the background: 200 shows the storage
                // warning, 100 shows the main menu, and any other value leaves just the
                // background.
                if (controlstorage == 200)
                {

                    // Immediate sort mode draws each string the moment it is submitted, in call
                    // order, rather than sorting at End.
                    spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.SaveState);
                
                    // The warning is split over three rows 50 pixels apart, each shifted left by
                    // its own amount (130, 120, 80) so the rows sit roughly centred.
                    string line2 = "A valid storage device is ";
                    spriteBatch.DrawString(Puntaje, line2, new Vector2((windowWidth / 2) - 130, (windowHeight / 2) - 100), Color.LightBlue);

                    string line3 = "required to play this game: ";
                    spriteBatch.DrawString(Puntaje, line3, new Vector2((windowWidth / 2) - 120, (windowHeight / 2) - 50), Color.LightBlue);

                    string line4 = "Press X to continue: ";
                    spriteBatch.DrawString(Puntaje, line4, new Vector2((windowWidth / 2) - 80, (windowHeight / 2)), Color.LightBlue);

                    
                    spriteBatch.End();
                }

                // With controlstorage at 100 the main menu is drawn: five rows 50 pixels apart,
                // running from 100 pixels above the window centre to 100 below, all starting 150
                // pixels left of centre.
                if (controlstorage == 100)
                {
            
                    spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack, SaveStateMode.SaveState);

                    // Every menu row uses the same rule: its mAlphaValue field at 255 draws the
                    // row red, at 180 draws it gold, and any other value leaves the row out.
                    // Because both tests check exact values, at most one colour is drawn per row.
                    if (mAlphaValue15 == 255)
                    {
                        string line1 = "NEW GAME";
                        spriteBatch.DrawString(spritefontmenu, line1, new Vector2((windowWidth / 2) - 150, (windowHeight / 2) - 100), Color.Red);
                    }

                    if (mAlphaValue15 == 180)
                    {
                        string line1 = "NEW GAME";
                        spriteBatch.DrawString(spritefontmenu, line1, new Vector2((windowWidth / 2) - 150, (windowHeight / 2) - 100), Color.Gold);
                    }



                    // The second row depends on Guide.IsTrialMode: a full copy shows OTHER GAMES
                    // and a trial copy shows BUY NOW, both at the same spot and both driven by
                    // mAlphaValue16.
                    if (mAlphaValue16 == 255 && !Guide.IsTrialMode)
                    {
                        string line2 = "OTHER GAMES";
                        spriteBatch.DrawString(spritefontmenu, line2, new Vector2((windowWidth / 2) - 150, (windowHeight / 2) - 50), Color.Red);
                    }

                    if (mAlphaValue16 == 180 && !Guide.IsTrialMode)
                    {
                        string line2 = "OTHER GAMES";
                        spriteBatch.DrawString(spritefontmenu, line2, new Vector2((windowWidth / 2) - 150, (windowHeight / 2) - 50), Color.Gold);
                    }


                    // The trial-mode pair repeats the 255-red, 180-gold rule, so the highlight
                    // logic for the second row does not change with the mode, only its text.
                    if (mAlphaValue16 == 255 && Guide.IsTrialMode)
                    {
                        string line2 = "BUY NOW";
                        spriteBatch.DrawString(spritefontmenu, line2, new Vector2((windowWidth / 2) - 150, (windowHeight / 2) - 50), Color.Red);
                    }

                    if (mAlphaValue16 == 180 && Guide.IsTrialMode)
                    {
                        string line2 = "BUY NOW";
                        spriteBatch.DrawString(spritefontmenu, line2, new Vector2((windowWidth / 2) - 150, (windowHeight / 2) - 50), Color.Gold);
                    }



                    // HOW TO PLAY sits exactly at the vertical centre and is driven by
                    // mAlphaValue18.
                    if (mAlphaValue18 == 255)
                    {
                        string line3 = "HOW TO PLAY";
                        spriteBatch.DrawString(spritefontmenu, line3, new Vector2((windowWidth / 2) - 150, windowHeight / 2), Color.Red);
                    }

                    if (mAlphaValue18 == 180)
                    {
                        string line3 = "HOW TO PLAY";
                        spriteBatch.DrawString(spritefontmenu, line3, new Vector2((windowWidth / 2) - 150, windowHeight / 2), Color.Gold);
                    }



                    // HIGH SCORE reads mAlphaValue33 while EXIT below it reads mAlphaValue32, so
                    // the field numbers do not follow row order; keep this in mind when wiring a
                    // new row.
                    if (mAlphaValue33 == 255)
                    {
                        string line3 = "HIGH SCORE";
                        spriteBatch.DrawString(spritefontmenu, line3, new Vector2((windowWidth / 2) - 150, (windowHeight / 2) + 50), Color.Red);
                    }

                    if (mAlphaValue33 == 180)
                    {
                        string line3 = "HIGH SCORE";
                        spriteBatch.DrawString(spritefontmenu, line3, new Vector2((windowWidth / 2) - 150, (windowHeight / 2) + 50), Color.Gold);
                    }



                    // EXIT is the bottom row, 100 pixels below centre.
                    if (mAlphaValue32 == 255)
                    {
                        string line3 = "EXIT";
                        spriteBatch.DrawString(spritefontmenu, line3, new Vector2((windowWidth / 2) - 150, (windowHeight / 2) + 100), Color.Red);
                    }

                    if (mAlphaValue32 == 180)
                    {
                        string line3 = "EXIT";
                        spriteBatch.DrawString(spritefontmenu, line3, new Vector2((windowWidth / 2) - 150, (windowHeight / 2) + 100), Color.Gold);
                    }

                    spriteBatch.End();
                }

                // controlmenu is set to 50 on every lobby frame, whatever controlstorage is
                // showing.
                controlmenu = 50;

            }

            // Difficulty menu: the screen is cleared to black, then the standard background and
            // three rows are drawn 50 pixels apart, 100 pixels left of centre.
            if (currentGameState == GameState.OPCION1)
            {
               
                GraphicsDevice.Clear(Color.Black);

               
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack,SaveStateMode.SaveState); 

                spriteBatch.Draw(background, new Rectangle(0, 0, windowWidth, windowHeight), Color.White);

                spriteBatch.End();

                spriteBatch.Begin(SpriteBlendMode.AlphaBlend,SpriteSortMode.FrontToBack,SaveStateMode.SaveState);


                // EASY, NORMAL and HARD read mAlphaValue19, 20 and 21, with the same 255-red,
                // 180-gold, otherwise-hidden rule as the lobby menu.
                if (mAlphaValue19 == 255)
                {
                    string line1 = "EASY";
                    spriteBatch.DrawString(spritefontmenu, line1, new Vector2((windowWidth / 2) - 100, (windowHeight / 2) - 100), Color.Red);
                }

                if (mAlphaValue19 == 180)
                {
                    string line1 = "EASY";
                    spriteBatch.DrawString(spritefontmenu, line1, new Vector2((windowWidth / 2) - 100, (windowHeight / 2) - 100), Color.Gold);
                }



                // NORMAL sits 50 pixels above centre, between EASY at 100 above and HARD at the
                // centre line.
                if (mAlphaValue20 == 255)
                {
                    string line2 = "NORMAL";
                    spriteBatch.DrawString(spritefontmenu, line2, new Vector2((windowWidth / 2) - 100, (windowHeight / 2) - 50), Color.Red);
                }

                if (mAlphaValue20 == 180)
                {
                    string line2 = "NORMAL";
                    spriteBatch.DrawString(spritefontmenu, line2, new Vector2((windowWidth / 2) - 100, (windowHeight / 2) - 50), Color.Gold);
                }



                if (mAlphaValue21 == 255)
                {
                    string line3 = "HARD";
                    spriteBatch.DrawString(spritefontmenu, line3, new Vector2((windowWidth / 2) - 100, (windowHeight / 2)), Color.Red);
                }

                if (mAlphaValue21 == 180)
                {
                    string line3 = "HARD";
                    spriteBatch.DrawString(spritefontmenu, line3, new Vector2((windowWidth / 2) - 100, (windowHeight / 2)), Color.Gold);
                }

                spriteBatch.End();

            }

            // This screen uses backgroundlobby instead of the menu background and has no
            // selectable rows, only text.
            if (currentGameState == GameState.OPCION2)
            {
              
                GraphicsDevice.Clear(Color.Black);

                
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend,SpriteSortMode.FrontToBack,SaveStateMode.SaveState);

                spriteBatch.Draw(backgroundlobby, new Rectangle(0, 0, windowWidth, windowHeight), Color.White);

                spriteBatch.End();



                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack, SaveStateMode.SaveState);

                // score2 is joined to the label by string concatenation, so it prints with its
                // default text formatting; a score of 1500 reads HIGHSCORE: 1500.
                string line1 = "HIGHSCORE: " + score2;
                spriteBatch.DrawString(spritefontmenu, line1, new Vector2((windowWidth / 2) - 200, (windowHeight / 2) - 60), Color.Green);

                // The back prompt sits at the vertical centre, 60 pixels below the score line.
                string line2 = "Press B to go Back...: ";
                spriteBatch.DrawString(spritefontmenu, line2, new Vector2((windowWidth / 2) - 170, windowHeight / 2), Color.Green);



                spriteBatch.End();
               
            }

            // Help screen: backgroundhelp fills the window and carries the content, and the only
            // text drawn is the back prompt.
            if (currentGameState == GameState.OPCION3)
            {
                GraphicsDevice.Clear(Color.Black);

                
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack,SaveStateMode.SaveState);

                spriteBatch.Draw(backgroundhelp, new Rectangle(0, 0, windowWidth, windowHeight), Color.White);

                spriteBatch.End();

                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack,SaveStateMode.SaveState);

                string line2 = "Press B to go Back...: ";
                // The prompt is 280 pixels above centre; on a 720-pixel-high window that puts it
                // 80 pixels from the top edge.
                spriteBatch.DrawString(spritefontmenu, line2, new Vector2((windowWidth / 2) - 240, (windowHeight / 2) - 280), Color.Green);



                spriteBatch.End();

                
            }



            // Title screen: backgroundlobby fills the window and a single prompt is drawn in
            // spritefontstart, a font used only here.
            if (currentGameState == GameState.START)
            {

                GraphicsDevice.Clear(Color.Black);
                
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack,SaveStateMode.SaveState);

                spriteBatch.Draw(backgroundlobby, new Rectangle(0, 0, windowWidth, windowHeight), Color.White);

                spriteBatch.End();


                spriteBatch.Begin(SpriteBlendMode.AlphaBlend,SpriteSortMode.FrontToBack,SaveStateMode.SaveState);

                string line1 = "Press Start to begin...";
                // The prompt's left edge is 200 pixels left of centre at the vertical middle, so
                // how centred it looks depends on the font's glyph widths.
                spriteBatch.DrawString(spritefontstart, line1, new Vector2((windowWidth / 2) - 200, windowHeight / 2), Color.Red);



                spriteBatch.End();

                
            }


            // othergames fills the window, the back prompt goes 280 pixels above centre, and two
            // titles in letrajuegos sit 280 pixels below centre.
            if (currentGameState == GameState.OTHER)
            {
                
                GraphicsDevice.Clear(Color.Black);

                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack,SaveStateMode.SaveState);

                spriteBatch.Draw(othergames, new Rectangle(0, 0, windowWidth, windowHeight), Color.White);

                spriteBatch.End();

                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack,SaveStateMode.SaveState);

               
                string line1 = "Press B to go Back...";
                spriteBatch.DrawString(spritefontmenu, line1, new Vector2((windowWidth / 2) - 210, (windowHeight / 2) - 280), Color.Aquamarine);

                string line2 = "Combat tanks";
                // The two titles share a row, one starting 450 pixels left of centre and the other
                // 120 pixels right of it, so a wider font could make them overlap.
                spriteBatch.DrawString(letrajuegos, line2, new Vector2((windowWidth / 2) - 450, (windowHeight / 2) + 280), Color.Aquamarine);

                string line3 = "The War of the end of the days";
                spriteBatch.DrawString(letrajuegos, line3, new Vector2((windowWidth / 2) + 120, (windowHeight / 2) + 280), Color.Aquamarine);

                
                spriteBatch.End();
              
            }


            // This screen prints highScore and level over backgroundlobby, while OPCION2 prints
            // score2; the two screens read different fields.
            if (currentGameState == GameState.HIGHSCORE)
            {

                GraphicsDevice.Clear(Color.Black);

                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack,SaveStateMode.SaveState);

                spriteBatch.Draw(backgroundlobby, new Rectangle(0, 0, windowWidth, windowHeight), Color.White);

                spriteBatch.End();


                spriteBatch.Begin(SpriteBlendMode.AlphaBlend,  SpriteSortMode.FrontToBack,SaveStateMode.SaveState);

                string line1 = "HIGHSCORE:" + highScore;
                // Score and level rows are 100 pixels apart, both 250 pixels left of centre in
                // WhiteSmoke.
                spriteBatch.DrawString(spritefontmenu, line1, new Vector2((windowWidth / 2) - 250, (windowHeight / 2) - 100), Color.WhiteSmoke);

                string line2 = "LEVEL:" + level;
                spriteBatch.DrawString(spritefontmenu, line2, new Vector2((windowWidth / 2) - 250, windowHeight / 2), Color.WhiteSmoke);


                spriteBatch.End();
                
                
            }

            // DEAD1 plays a death video full screen and, once it has stopped, restores the player
            // and returns to the level stored in niveljugado.
            if (currentGameState == GameState.DEAD1)
            {

                GraphicsDevice.Clear(Color.Black);

                // Rumble is zeroed on every frame of this state so the video plays without
                // vibration.
                controlvibration = 0;
                GamePad.SetVibration(usuarioconectado, 0f, 0f);



                // While the video is playing, camera.controleje is held at 150 and the video's
                // current frame is fetched and stretched across the whole window each frame.
                if (videodeadplayer.State.Equals(MediaState.Playing))
                {
                    camera.controleje = 150;
                    videodeadtexture = videodeadplayer.GetTexture();
                    spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.SaveState);
                    spriteBatch.Draw(videodeadtexture, new Rectangle(0, 0, windowWidth, windowHeight), Color.White);
                    spriteBatch.End();



                    videodeadtexture = videodeadplayer.GetTexture();

                    spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.SaveState);

                    spriteBatch.Draw(videodeadtexture, new Rectangle(0, 0, windowWidth, windowHeight), Color.White);

                    spriteBatch.End();
                }

                // Once the video reports Stopped, health returns to 400 and timemission to three
                // minutes before the level is chosen. A video in any other state, such as paused,
                // gets only the black clear.
                if (videodeadplayer.State.Equals(MediaState.Stopped))
                {
                    health = 400;
                    timemission = new TimeSpan(0, 3, 0);

                    // niveljugado 1 to 7 maps to LEVEL00 to LEVEL06. Because the level blocks come
                    // later in this method, the new state draws in this same call; niveljugado 3,
                    // for example, sets LEVEL02 and the LEVEL02 block renders at once. Any other
                    // value leaves the state at DEAD1.
                    if (niveljugado == 1) currentGameState = GameState.LEVEL00;
                    else if (niveljugado == 2) currentGameState = GameState.LEVEL01;
                    else if (niveljugado == 3) currentGameState = GameState.LEVEL02;
                    else if (niveljugado == 4) currentGameState = GameState.LEVEL03;
                    else if (niveljugado == 5) currentGameState = GameState.LEVEL04;
                    else if (niveljugado == 6) currentGameState = GameState.LEVEL05;
                    else if (niveljugado == 7) currentGameState = GameState.LEVEL06;
                }

            }





            //LEVEL 00

            if (currentGameState == GameState.LEVEL00)
            {
                #region Modeling LEVEL OO

                // The device is copied into a local only to keep the render-state lines below
                // short.
                GraphicsDevice device = graphics.GraphicsDevice;

                // barra1 is made visible with DrawOrder 10 and placed at (930, 280) in screen
                // pixels. These assignments run after base.Draw, so anything that reads them
                // during base.Draw sees them from the next frame.
                barra1.Visible = true;
                barra1.DrawOrder = 10;
                barra1.Posicion = new Vector2(930, 280);



             
                // Theta is set to 5049.9 for play, replacing the 5049.5 set at the top of the
                // method, and level00 takes DrawOrder 4.
                sky.Theta = 5049.9f;
                level00.DrawOrder = 4;

                // Drawing earlier in the frame can leave blending and depth settings altered.
                // These five lines set opaque, depth-tested, depth-writing drawing with a linear
                // wrapping sampler before any model, so models hide one another by depth instead
                // of by draw order.
                device.RenderState.AlphaBlendEnable = false;
                device.RenderState.AlphaTestEnable = false;
                device.RenderState.DepthBufferEnable = true;
                device.SamplerStates[0] = SamplerState.LinearWrap;
                device.RenderState.DepthBufferWriteEnable = true;

                // Draw the model.
                foreach (ModelMesh mesh in weapon.Meshes)
                {
                    // Each mesh effect is cast to BasicEffect by the foreach, so a mesh using any
                    // other effect type would throw InvalidCastException here. Its world matrix is
                    // the mesh's bone transform followed by weaponWorldMatrix, which places the
                    // mesh within the model first and then the whole model in the world.
                    foreach (BasicEffect effect in mesh.Effects)
                    {
                        // TextureEnabled follows enableColorMap every frame, so flipping that
                        // field switches the weapon between textured and untextured shading with
                        // no reload; default lighting is also reapplied on every frame.
                        effect.TextureEnabled = enableColorMap;
                        effect.EnableDefaultLighting();
                        effect.World = weaponTransforms[mesh.ParentBone.Index] * weaponWorldMatrix;
                        effect.View = camera.ViewMatrix;
                        effect.Projection = camera.ProjectionMatrix;
                    }

                    // mesh.Draw uses the effect parameters as they stand, so every effect of the
                    // mesh must be configured before this call.
                    mesh.Draw();
                }




                //player
                foreach (GameObject missile in missiles)
                {
                    // Only player missiles flagged alive are drawn; dead ones stay in the list and
                    // cost only this check.
                    if (missile.alive == true)
                    {
                        DrawGameObject(missile);
                    }
                }


                // Draw the 3d tank.
                Matrix tankWorld = Matrix.CreateRotationY(tankrotation) * Matrix.CreateTranslation(tankposition);
                // Each tank world matrix, tankWorld above included, rotates about Y first and then
                // translates, so the tank turns in place. With the factors swapped it would swing
                // around the world origin instead: rotation π/2 with position (100, 0, 0) keeps
                // the tank at (100, 0, 0) turned a quarter round, while the reverse order would
                // move it to roughly (0, 0, -100).
                Matrix tankWorld1 = Matrix.CreateRotationY(tankrotation1) * Matrix.CreateTranslation(tankposition1);
                Matrix tankWorld2 = Matrix.CreateRotationY(tankrotation2) * Matrix.CreateTranslation(tankposition2);
                Matrix tankWorld3 = Matrix.CreateRotationY(tankrotation3) * Matrix.CreateTranslation(tankposition3);


               
                // The four tanks get the camera's separate view and projection matrices, not the
                // combined view-projection given to the particle systems.
                tank.Draw(tankWorld, camera.ViewMatrix, camera.ProjectionMatrix);
                tank1.Draw(tankWorld1, camera.ViewMatrix, camera.ProjectionMatrix);
                tank2.Draw(tankWorld2, camera.ViewMatrix, camera.ProjectionMatrix);
                tank3.Draw(tankWorld3, camera.ViewMatrix, camera.ProjectionMatrix);



                //enemy

                foreach (GameObject missile in missilesenemigos)
                {

                    missile.alive = true;
                    if (missile.alive == true)
                    {
                        DrawGameObject(missile);
                    }
                }

                foreach (GameObject missile in missilesenemigos1)
                {

                    missile.alive = true;
                    if (missile.alive == true)
                    {
                        DrawGameObject(missile);
                    }
                }

                foreach (GameObject missile in missilesenemigos2)
                {

                    missile.alive = true;
                    if (missile.alive == true)
                    {
                        DrawGameObject(missile);
                    }
                }

                foreach (GameObject missile in missilesenemigos3)
                {

                    missile.alive = true;
                    if (missile.alive == true)
                    {
                        DrawGameObject(missile);
                    }
                }


                

                // Radar offsets are taken on the ground plane, relative to the camera: world X
                // stays X and world Z becomes the 2D Y. They are computed every frame but only
                // used when the matching radar test below passes.
                Vector2 diffVect = new Vector2(tankposition.X - camera.Position.X, tankposition.Z - camera.Position.Z);

                Vector2 diffVect1 = new Vector2(tankposition1.X - camera.Position.X, tankposition1.Z - camera.Position.Z);


                // controlcambionivel is a Vector2, since Vector2.Distance takes it below, and its
                // Y holds a world Z value; that is why its Y is subtracted from camera.Position.Z.
                Vector2 diffVect3 = new Vector2(controlcambionivel.X - camera.Position.X, controlcambionivel.Y - camera.Position.Z);

                Vector2 diffVect4 = new Vector2(tankposition2.X - camera.Position.X, tankposition2.Z - camera.Position.Z);


                Vector2 diffVect5 = new Vector2(tankposition3.X - camera.Position.X, tankposition3.Z - camera.Position.Z);




                foreach (GameObject enemyMissile in enemymissilesShips)
                {


                    diffVectmissiles1 = new Vector2(enemyMissile.position.X - camera.Position.X, enemyMissile.position.Z - camera.Position.Z);
                    distancemissiles1 = diffVectmissiles1.LengthSquared();


                }


                foreach (GameObject enemyMissile in enemymissilesShips1)
                { 

                    diffVectmissiles2 = new Vector2(enemyMissile.position.X - camera.Position.X, enemyMissile.position.Z - camera.Position.Z);
                    distancemissiles2 = diffVectmissiles2.LengthSquared();


                }



                // Display game statistics.
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend,SpriteSortMode.FrontToBack,SaveStateMode.SaveState);
                // Stats are drawn at x = 150 on rows 40 pixels apart from y = 50: score, health,
                // lives and level, with the in-range row at y = 210.
                string line1 = "SCORE: " + score;
                spriteBatch.DrawString(Puntaje, line1, new Vector2(150, 50), Color.LightBlue);
                string line2 = "HEALTH: " + health;
                spriteBatch.DrawString(Puntaje, line2, new Vector2(150, 90), Color.LightBlue);
                string line3 = "LIVES: " + lives;
                spriteBatch.DrawString(Puntaje, line3, new Vector2(150, 130), Color.LightBlue);

                string line4 = "LEVEL: " + level;
                spriteBatch.DrawString(Puntaje, line4, new Vector2(150, 170), Color.LightBlue);





                // The in-range line uses full 3D distance and appears when any one of the four
                // tanks is within 15000 units of the camera. A tank at (9000, 0, 12000) with the
                // camera at the origin is exactly 15000 away and still counts, since the test is
                // less-than-or-equal.
                if (Vector3.Distance(camera.Position, tankposition) <= 15000 || Vector3.Distance(camera.Position, tankposition1) <= 15000 || Vector3.Distance(camera.Position, tankposition2) <= 15000 || Vector3.Distance(camera.Position, tankposition3) <= 15000)
                {

                    string line5 = "ENEMY: ";
                    spriteBatch.DrawString(Puntaje, line5, new Vector2(150, 210), Color.LightBlue);

                    string line6 = "In-Range";
                    // Label and value are separate strings so they can take different colours,
                    // with the green value starting 170 pixels to the right of the label.
                    spriteBatch.DrawString(Puntaje, line6, new Vector2(320, 210), Color.Green);
                }

                // Draw the game crosshair

                string line9 = "+";
                // The crosshair is a plus sign moved 5 pixels left and 10 up from the window
                // centre, so the glyph rather than its top-left corner lands near the middle.
                spriteBatch.DrawString(Puntaje, line9, new Vector2((windowWidth / 2) - 5, (windowHeight / 2) - 10), Color.Red);

                // tiempodisparo at 0 or below shows the green missile icon and at 10 or above the
                // red one; values strictly between 0 and 10 show neither icon.
                if (tiempodisparo <= 0) spriteBatch.Draw(missilegreen, new Vector2(windowWidth - 200, windowHeight - 150), Color.White);
                else if (tiempodisparo >= 10) spriteBatch.Draw(missilered, new Vector2(windowWidth - 200, windowHeight - 150), Color.White);

                // The radar background is centred on RadarCenterPos by using RadarImageCenter as
                // its origin, and scaled so half of RadarImage's height spans RadarScreenRadius
                // pixels; a 200-pixel image with a radius of 75 gives a scale of 0.75. The tint
                // (100, 100, 100, 150) darkens it and leaves it partly see-through.
                spriteBatch.Draw(radarfondo, RadarCenterPos, null, new Color(100, 100, 100, 150), 0, RadarImageCenter, RadarScreenRadius / (RadarImage.Height * .5f), SpriteEffects.None, 0);

                // A tank gets a blip only if it is within 8000 units on the ground plane and its Y
                // is at or above 0, so a tank moved below zero height drops off the radar whatever
                // its distance.
                if (Vector2.Distance(new Vector2(tankposition.X, tankposition.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 8000f && tankposition.Y >= 0)
                {
                    // World offsets shrink by 0.0055 into pixels, so a tank at the 8000-unit edge
                    // of range plots 44 pixels from the radar centre.
                    diffVect *= .0055f;
                    // The offset is rotated by the camera heading, converted from degrees to
                    // radians, so the radar turns with the player. At 90 degrees an offset of
                    // (5.5, 0) becomes (0, 5.5).
                    diffVect = Vector2.Transform(diffVect, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                    // Adding RadarCenterPos turns the radar-relative offset into a screen
                    // position.
                    diffVect += RadarCenterPos;



                    // Only this tank's blip scales with relative height: a tank 100 units above
                    // the camera draws at 1.5 times size and one 100 units below at 0.5 times.
                    var escala = 1f + (tankposition.Y - camera.Position.Y) / 200;
                    // The blip's origin is (0, 0), its top-left corner, so the icon extends right
                    // and down from the plotted point rather than being centred on it.
                    spriteBatch.Draw(Enemytankimage, diffVect, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                }

                if (Vector2.Distance(new Vector2(tankposition1.X, tankposition1.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 8000f && tankposition1.Y >= 0)
                {
                    diffVect1 *= .0055f;
                    diffVect1 = Vector2.Transform(diffVect1, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                    diffVect1 += RadarCenterPos;



                   // The second tank uses Enemytankimage1 at a fixed scale of 1, with no height
                   // cue.
                   var escala = 1f;
                    spriteBatch.Draw(Enemytankimage1, diffVect1, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                }

                

                // The friendly marker uses a strict less-than on 8000 and appears only while
                // barra1.Valor is 0 or lower.
                if (Vector2.Distance(controlcambionivel, new Vector2(camera.Position.X, camera.Position.Z)) < 8000f && barra1.Valor <= 0)
                {
                    diffVect3 *= .0055f;
                    diffVect3 = Vector2.Transform(diffVect3, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                    diffVect3 += RadarCenterPos;



                    var escala = 1f ;
                    spriteBatch.Draw(Friendtankimage, diffVect3, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                }


                // tankposition2 goes through the same range, height and radar-mapping steps, using
                // its own offset diffVect4.
                if (Vector2.Distance(new Vector2(tankposition2.X, tankposition2.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 8000f && tankposition2.Y >= 0)
                {
                    diffVect4 *= .0055f;
                    diffVect4 = Vector2.Transform(diffVect4, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                    diffVect4 += RadarCenterPos;


                    var escala = 1f;
                    spriteBatch.Draw(Enemytankimage1, diffVect4, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                }

                // tankposition3 repeats the same steps with diffVect5, and like the two before it
                // uses Enemytankimage1 at scale 1.
                if (Vector2.Distance(new Vector2(tankposition3.X, tankposition3.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 8000f && tankposition3.Y >= 0)
                {
                    diffVect5 *= .0055f;
                    diffVect5 = Vector2.Transform(diffVect5, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                    diffVect5 += RadarCenterPos;


                    var escala = 1f;
                    spriteBatch.Draw(Enemytankimage1, diffVect5, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                }



                foreach (GameObject enemyMissile in enemymissilesShips)
                {

                    // Missile blips need the missile within 15000 units on the ground plane and
                    // barra1.Valor at 10 or above. Since the friendly marker needs Valor at 0 or
                    // below, the two kinds of marker never appear together.
                    if (Vector2.Distance(new Vector2(enemyMissile.position.X, enemyMissile.position.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 15000f && barra1.Valor >= 10)
                    {
                        diffVectmissiles1 *= .0055f;
                        diffVectmissiles1 = Vector2.Transform(diffVectmissiles1, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                        diffVectmissiles1 += RadarCenterPos;


                        var escala = 1f;
                        spriteBatch.Draw(Enemytankimagedestroy, diffVectmissiles1, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                    }

                }


                foreach (GameObject enemyMissile in enemymissilesShips1)
                {

                    if (Vector2.Distance(new Vector2(enemyMissile.position.X, enemyMissile.position.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 15000f && barra1.Valor >= 10)
                    {
                        diffVectmissiles2 *= .0055f;
                        diffVectmissiles2 = Vector2.Transform(diffVectmissiles2, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                        diffVectmissiles2 += RadarCenterPos;


                        var escala = 1f;
                        spriteBatch.Draw(Enemytankimagedestroy, diffVectmissiles2, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                    }

                }


                // This End submits the stats, crosshair, missile icon and radar in one batch; the
                // particle effects render after it.
                spriteBatch.End();



                // Each particle renderer draws only the effect paired with it, in a fixed order:
                // particleEffect, then particleEffect1, then particleEffect2.
                particleRenderer.RenderEffect(particleEffect);
                particleRenderer1.RenderEffect(particleEffect1);
                particleRenderer2.RenderEffect(particleEffect2);


                // The opaque, depth-tested setup is applied again after the particles, so the next
                // 3D drawing does not inherit whatever blend and depth settings the renderers
                // left.
                device.RenderState.AlphaBlendEnable = false;
                device.RenderState.AlphaTestEnable = false;
                device.RenderState.DepthBufferEnable = true;
                device.SamplerStates[0] = SamplerState.LinearWrap;
                device.RenderState.DepthBufferWriteEnable = true;

                #endregion
            }





            //LEVEL 01

            if (currentGameState == GameState.LEVEL01)
            {
                #region Modeling LEVEL 01

                // Local device reference for the render-state lines, as in LEVEL00.
                GraphicsDevice device = graphics.GraphicsDevice;

                // Unlike LEVEL00, this level does not set barra1.Posicion, so the bar keeps
                // whatever position it last had.
                barra1.Visible = true;
                barra1.DrawOrder = 10;

                // level01 takes DrawOrder 5 and the sky its play-time Theta of 5049.9.
                level01.DrawOrder = 5;
                sky.Theta = 5049.9f;
                // Opaque drawing with depth test and depth writes is restored before the weapon
                // and tanks, for the same reason as in LEVEL00.
                device.RenderState.AlphaBlendEnable = false;
                device.RenderState.AlphaTestEnable = false;
                device.RenderState.DepthBufferEnable = true;
                device.SamplerStates[0] = SamplerState.LinearWrap;
                device.RenderState.DepthBufferWriteEnable = true;

                // Draw the model.
                foreach (ModelMesh mesh in weapon.Meshes)
                {
                    // The weapon setup matches LEVEL00: bone transform times weaponWorldMatrix,
                    // camera view and projection, default lighting, and texture use taken from
                    // enableColorMap.
                    foreach (BasicEffect effect in mesh.Effects)
                    {
                        effect.TextureEnabled = enableColorMap;
                        effect.EnableDefaultLighting();
                        effect.World = weaponTransforms[mesh.ParentBone.Index] * weaponWorldMatrix;
                        effect.View = camera.ViewMatrix;
                        effect.Projection = camera.ProjectionMatrix;
                    }

                    mesh.Draw();
                }



                // Live player missiles draw before the tanks; the depth buffer still orders them
                // correctly on screen.
                foreach (GameObject missile in missiles)
                {
                    if (missile.alive == true)
                    {
                        DrawGameObject(missile);
                    }
                }

                // Draw the 3d tank.
                Matrix tankWorld = Matrix.CreateRotationY(tankrotation) * Matrix.CreateTranslation(tankposition);
                // The four tank matrices are built the same way as in LEVEL00, rotation about Y
                // and then translation.
                Matrix tankWorld1 = Matrix.CreateRotationY(tankrotation1) * Matrix.CreateTranslation(tankposition1);
                Matrix tankWorld2 = Matrix.CreateRotationY(tankrotation2) * Matrix.CreateTranslation(tankposition2);
                Matrix tankWorld3 = Matrix.CreateRotationY(tankrotation3) * Matrix.CreateTranslation(tankposition3);


                // Each tank is drawn with its own world matrix and the shared view and projection.
                tank.Draw(tankWorld, camera.ViewMatrix, camera.ProjectionMatrix);
                tank1.Draw(tankWorld1, camera.ViewMatrix, camera.ProjectionMatrix);
                tank2.Draw(tankWorld2, camera.ViewMatrix, camera.ProjectionMatrix);
                tank3.Draw(tankWorld3, camera.ViewMatrix, camera.ProjectionMatrix);


                foreach (GameObject missile in missilesenemigos)
                {

                    missile.alive = true;
                    if (missile.alive == true)
                    {
                        DrawGameObject(missile);
                    }
                }

                foreach (GameObject missile in missilesenemigos1)
                {

                    missile.alive = true;
                    if (missile.alive == true)
                    {
                        DrawGameObject(missile);
                    }
                }

                foreach (GameObject missile in missilesenemigos2)
                {

                    missile.alive = true;
                    if (missile.alive == true)
                    {
                        DrawGameObject(missile);
                    }
                }

                foreach (GameObject missile in missilesenemigos3)
                {

                    missile.alive = true;
                    if (missile.alive == true)
                    {
                        DrawGameObject(missile);
                    }
                }


                // Ground-plane radar offsets for all four tanks and the level-change point, built
                // exactly as in LEVEL00.
                Vector2 diffVect = new Vector2(tankposition.X - camera.Position.X, tankposition.Z - camera.Position.Z);

                Vector2 diffVect1 = new Vector2(tankposition1.X - camera.Position.X, tankposition1.Z - camera.Position.Z);


                // controlcambionivel.Y again stands for world Z and is compared with
                // camera.Position.Z.
                Vector2 diffVect3 = new Vector2(controlcambionivel.X - camera.Position.X, controlcambionivel.Y - camera.Position.Z);

                Vector2 diffVect4 = new Vector2(tankposition2.X - camera.Position.X, tankposition2.Z - camera.Position.Z);


                Vector2 diffVect5 = new Vector2(tankposition3.X - camera.Position.X, tankposition3.Z - camera.Position.Z);




                foreach (GameObject enemyMissile in enemymissilesShips)
                {


                    diffVectmissiles1 = new Vector2(enemyMissile.position.X - camera.Position.X, enemyMissile.position.Z - camera.Position.Z);
                    distancemissiles1 = diffVectmissiles1.LengthSquared();


                }


                foreach (GameObject enemyMissile in enemymissilesShips1)
                {

                    diffVectmissiles2 = new Vector2(enemyMissile.position.X - camera.Position.X, enemyMissile.position.Z - camera.Position.Z);
                    distancemissiles2 = diffVectmissiles2.LengthSquared();


                }


                // Display game statistics.
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack, SaveStateMode.SaveState);
                // Stats rows sit at y = 50, 90, 130 and 170, 40 pixels apart at x = 150.
                string line1 = "SCORE: " + score;
                spriteBatch.DrawString(Puntaje, line1, new Vector2(150, 50), Color.LightBlue);
                string line2 = "HEALTH: " + health;
                spriteBatch.DrawString(Puntaje, line2, new Vector2(150, 90), Color.LightBlue);
                string line3 = "LIVES: " + lives;
                spriteBatch.DrawString(Puntaje, line3, new Vector2(150, 130), Color.LightBlue);

                string line4 = "LEVEL: " + level;
                spriteBatch.DrawString(Puntaje, line4, new Vector2(150, 170), Color.LightBlue);





                // The same any-of-four-tanks, 15000-unit 3D range test drives the In-Range line.
                if (Vector3.Distance(camera.Position, tankposition) <= 15000 || Vector3.Distance(camera.Position, tankposition1) <= 15000 || Vector3.Distance(camera.Position, tankposition2) <= 15000 || Vector3.Distance(camera.Position, tankposition3) <= 15000)
                {

                    string line5 = "ENEMY: ";
                    spriteBatch.DrawString(Puntaje, line5, new Vector2(150, 210), Color.LightBlue);

                    string line6 = "In-Range";
                    spriteBatch.DrawString(Puntaje, line6, new Vector2(320, 210), Color.Green);
                }

                // Draw the game crosshair

                string line9 = "+";
                // The crosshair is offset from the window centre as in LEVEL00.
                spriteBatch.DrawString(Puntaje, line9, new Vector2((windowWidth / 2) - 5, (windowHeight / 2) - 10), Color.Red);

                // Green icon at tiempodisparo 0 or below, red at 10 or above, no icon in between.
                if (tiempodisparo <= 0) spriteBatch.Draw(missilegreen, new Vector2(windowWidth - 200, windowHeight - 150), Color.White);
                else if (tiempodisparo >= 10) spriteBatch.Draw(missilered, new Vector2(windowWidth - 200, windowHeight - 150), Color.White);

                // The radar background uses the same centre, scale and translucent grey tint as
                // LEVEL00.
                spriteBatch.Draw(radarfondo, RadarCenterPos, null, new Color(100, 100, 100, 150), 0, RadarImageCenter, RadarScreenRadius / (RadarImage.Height * .5f), SpriteEffects.None, 0);

                // Within 8000 ground units and at non-negative height, the first tank plots at
                // 0.0055 pixels per unit, rotated by heading and scaled by relative height.
                if (Vector2.Distance(new Vector2(tankposition.X, tankposition.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 8000f && tankposition.Y >= 0)
                {
                    diffVect *= .0055f;
                    diffVect = Vector2.Transform(diffVect, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                    diffVect += RadarCenterPos;



                    var escala = 1f + (tankposition.Y - camera.Position.Y) / 200;
                    spriteBatch.Draw(Enemytankimage, diffVect, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                }

                if (Vector2.Distance(new Vector2(tankposition1.X, tankposition1.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 8000f && tankposition1.Y >= 0)
                {
                    diffVect1 *= .0055f;
                    diffVect1 = Vector2.Transform(diffVect1, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                    diffVect1 += RadarCenterPos;



                    var escala = 1f;
                    spriteBatch.Draw(Enemytankimage1, diffVect1, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                }

                // The friendly marker again needs a distance under 8000 and barra1.Valor at 0 or
                // lower.
                if (Vector2.Distance(controlcambionivel, new Vector2(camera.Position.X, camera.Position.Z)) < 8000f && barra1.Valor <= 0)
                {
                    diffVect3 *= .0055f;
                    diffVect3 = Vector2.Transform(diffVect3, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                    diffVect3 += RadarCenterPos;



                    var escala = 1f;
                    spriteBatch.Draw(Friendtankimage, diffVect3, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                }


                // Third and fourth tank blips follow the same rule with fixed scale 1.
                if (Vector2.Distance(new Vector2(tankposition2.X, tankposition2.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 8000f && tankposition2.Y >= 0)
                {
                    diffVect4 *= .0055f;
                    diffVect4 = Vector2.Transform(diffVect4, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                    diffVect4 += RadarCenterPos;


                    var escala = 1f;
                    spriteBatch.Draw(Enemytankimage1, diffVect4, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                }

                if (Vector2.Distance(new Vector2(tankposition3.X, tankposition3.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 8000f && tankposition3.Y >= 0)
                {
                    diffVect5 *= .0055f;
                    diffVect5 = Vector2.Transform(diffVect5, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                    diffVect5 += RadarCenterPos;


                    var escala = 1f;
                    spriteBatch.Draw(Enemytankimage1, diffVect5, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                }



                foreach (GameObject enemyMissile in enemymissilesShips)
                {

                    // Missile blips require 15000-unit proximity and barra1.Valor at least 10.
                    if (Vector2.Distance(new Vector2(enemyMissile.position.X, enemyMissile.position.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 15000f && barra1.Valor >= 10)
                    {
                        diffVectmissiles1 *= .0055f;
                        diffVectmissiles1 = Vector2.Transform(diffVectmissiles1, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                        diffVectmissiles1 += RadarCenterPos;


                        var escala = 1f;
                        spriteBatch.Draw(Enemytankimagedestroy, diffVectmissiles1, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                    }

                }


                foreach (GameObject enemyMissile in enemymissilesShips1)
                {

                    if (Vector2.Distance(new Vector2(enemyMissile.position.X, enemyMissile.position.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 15000f && barra1.Valor >= 10)
                    {
                        diffVectmissiles2 *= .0055f;
                        diffVectmissiles2 = Vector2.Transform(diffVectmissiles2, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                        diffVectmissiles2 += RadarCenterPos;


                        var escala = 1f;
                        spriteBatch.Draw(Enemytankimagedestroy, diffVectmissiles2, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                    }

                }



                // After the HUD batch closes, this level also draws live enemies from enemyShips
                // and enemyShips1 and their live missiles as 3D objects, which LEVEL00 does not.
                spriteBatch.End();

                // Each enemy list is filtered on alive, so destroyed entries stay in the list but
                // are skipped here.
                foreach (GameObject enemy in enemyShips)
                {
                    if (enemy.alive == true)
                    {
                        DrawGameObject(enemy);
                    }
                }

                foreach (GameObject enemy in enemyShips1)
                {
                    if (enemy.alive == true)
                    {
                        DrawGameObject(enemy);
                    }
                }

                // Enemy missiles drawn here are the 3D objects; their radar blips were drawn in
                // the HUD batch above.
                foreach (GameObject enemyMissile in enemymissilesShips)
                {
                    if (enemyMissile.alive == true)
                    {
                        DrawGameObject(enemyMissile);
                    }
                }

                foreach (GameObject enemyMissile in enemymissilesShips1)
                {
                    if (enemyMissile.alive == true)
                    {
                        DrawGameObject(enemyMissile);
                    }
                }



                // The particle effects render after the enemy models, in the fixed order
                // particleEffect, particleEffect1, particleEffect2.
                particleRenderer.RenderEffect(particleEffect);
                particleRenderer1.RenderEffect(particleEffect1);
                particleRenderer2.RenderEffect(particleEffect2);


                // The opaque depth-tested state is restored once more after the particles, leaving
                // it set for the next frame's 3D drawing.
                device.RenderState.AlphaBlendEnable = false;
                device.RenderState.AlphaTestEnable = false;
                device.RenderState.DepthBufferEnable = true;
                device.SamplerStates[0] = SamplerState.LinearWrap;
                device.RenderState.DepthBufferWriteEnable = true;

                #endregion
            }





            //LEVEL 02

            if (currentGameState == GameState.LEVEL02)
            {
                #region Modeling LEVEL 02

                // Local device reference for this level's render-state changes.
                GraphicsDevice device = graphics.GraphicsDevice;

                barra1.Visible = true;
                barra1.DrawOrder = 10;
                // level02 takes DrawOrder 6; like LEVEL01, this level does not move barra1.
                level02.DrawOrder = 6;
                sky.Theta = 5049.9f;
                // Opaque, depth-tested state is set before the weapon model is drawn.
                device.RenderState.AlphaBlendEnable = false;
                device.RenderState.AlphaTestEnable = false;
                device.RenderState.DepthBufferEnable = true;
                device.SamplerStates[0] = SamplerState.LinearWrap;
                device.RenderState.DepthBufferWriteEnable = true;

                // Draw the model.
                foreach (ModelMesh mesh in weapon.Meshes)
                {
                    // The weapon mesh effects get bone transform times weaponWorldMatrix and the
                    // camera matrices, as in the levels above.
                    foreach (BasicEffect effect in mesh.Effects)
                    {
                        effect.TextureEnabled = enableColorMap;
                        effect.EnableDefaultLighting();
                        effect.World = weaponTransforms[mesh.ParentBone.Index] * weaponWorldMatrix;
                        effect.View = camera.ViewMatrix;
                        effect.Projection = camera.ProjectionMatrix;
                    }

                    mesh.Draw();
                }



                // Only live player missiles are drawn.
                foreach (GameObject missile in missiles)
                {
                    if (missile.alive == true)
                    {
                        DrawGameObject(missile);
                    }
                }

                // Draw the 3d tank.
                Matrix tankWorld = Matrix.CreateRotationY(tankrotation) * Matrix.CreateTranslation(tankposition);
                // Tank world matrices are built rotation first, then translation, so each tank
                // turns about its own centre.
                Matrix tankWorld1 = Matrix.CreateRotationY(tankrotation1) * Matrix.CreateTranslation(tankposition1);
                Matrix tankWorld2 = Matrix.CreateRotationY(tankrotation2) * Matrix.CreateTranslation(tankposition2);
                Matrix tankWorld3 = Matrix.CreateRotationY(tankrotation3) * Matrix.CreateTranslation(tankposition3);


                // All four tanks draw with the same camera view and projection.
                tank.Draw(tankWorld, camera.ViewMatrix, camera.ProjectionMatrix);
                tank1.Draw(tankWorld1, camera.ViewMatrix, camera.ProjectionMatrix);
                tank2.Draw(tankWorld2, camera.ViewMatrix, camera.ProjectionMatrix);
                tank3.Draw(tankWorld3, camera.ViewMatrix, camera.ProjectionMatrix);


                foreach (GameObject missile in missilesenemigos)
                {

                    missile.alive = true;
                    if (missile.alive == true)
                    {
                        DrawGameObject(missile);
                    }
                }

                foreach (GameObject missile in missilesenemigos1)
                {

                    missile.alive = true;
                    if (missile.alive == true)
                    {
                        DrawGameObject(missile);
                    }
                }

                foreach (GameObject missile in missilesenemigos2)
                {

                    missile.alive = true;
                    if (missile.alive == true)
                    {
                        DrawGameObject(missile);
                    }
                }

                foreach (GameObject missile in missilesenemigos3)
                {

                    missile.alive = true;
                    if (missile.alive == true)
                    {
                        DrawGameObject(missile);
                    }
                }


                // Ground-plane offsets from the camera to each radar target, computed every frame
                // whether or not the target is shown.
                Vector2 diffVect = new Vector2(tankposition.X - camera.Position.X, tankposition.Z - camera.Position.Z);

                Vector2 diffVect1 = new Vector2(tankposition1.X - camera.Position.X, tankposition1.Z - camera.Position.Z);


                // The level-change point's Y is read as world Z here as well.
                Vector2 diffVect3 = new Vector2(controlcambionivel.X - camera.Position.X, controlcambionivel.Y - camera.Position.Z);

                Vector2 diffVect4 = new Vector2(tankposition2.X - camera.Position.X, tankposition2.Z - camera.Position.Z);


                Vector2 diffVect5 = new Vector2(tankposition3.X - camera.Position.X, tankposition3.Z - camera.Position.Z);




                foreach (GameObject enemyMissile in enemymissilesShips)
                {


                    diffVectmissiles1 = new Vector2(enemyMissile.position.X - camera.Position.X, enemyMissile.position.Z - camera.Position.Z);
                    distancemissiles1 = diffVectmissiles1.LengthSquared();


                }


                foreach (GameObject enemyMissile in enemymissilesShips1)
                {

                    diffVectmissiles2 = new Vector2(enemyMissile.position.X - camera.Position.X, enemyMissile.position.Z - camera.Position.Z);
                    distancemissiles2 = diffVectmissiles2.LengthSquared();


                }


                // Display game statistics.
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack, SaveStateMode.SaveState);
                // The stat rows use the same fixed positions as every other level.
                string line1 = "SCORE: " + score;
                spriteBatch.DrawString(Puntaje, line1, new Vector2(150, 50), Color.LightBlue);
                string line2 = "HEALTH: " + health;
                spriteBatch.DrawString(Puntaje, line2, new Vector2(150, 90), Color.LightBlue);
                string line3 = "LIVES: " + lives;
                spriteBatch.DrawString(Puntaje, line3, new Vector2(150, 130), Color.LightBlue);

                string line4 = "LEVEL: " + level;
                spriteBatch.DrawString(Puntaje, line4, new Vector2(150, 170), Color.LightBlue);





                // In-Range shows when any tank is within 15000 units in 3D.
                if (Vector3.Distance(camera.Position, tankposition) <= 15000 || Vector3.Distance(camera.Position, tankposition1) <= 15000 || Vector3.Distance(camera.Position, tankposition2) <= 15000 || Vector3.Distance(camera.Position, tankposition3) <= 15000)
                {

                    string line5 = "ENEMY: ";
                    spriteBatch.DrawString(Puntaje, line5, new Vector2(150, 210), Color.LightBlue);

                    string line6 = "In-Range";
                    spriteBatch.DrawString(Puntaje, line6, new Vector2(320, 210), Color.Green);
                }

                // Draw the game crosshair

                string line9 = "+";
                // Red plus sign as the crosshair, a little up and left of centre.
                spriteBatch.DrawString(Puntaje, line9, new Vector2((windowWidth / 2) - 5, (windowHeight / 2) - 10), Color.Red);

                // Missile readiness icon: green at 0 or below, red at 10 or above.
                if (tiempodisparo <= 0) spriteBatch.Draw(missilegreen, new Vector2(windowWidth - 200, windowHeight - 150), Color.White);
                else if (tiempodisparo >= 10) spriteBatch.Draw(missilered, new Vector2(windowWidth - 200, windowHeight - 150), Color.White);

                // Translucent radar background, centred and scaled to RadarScreenRadius.
                spriteBatch.Draw(radarfondo, RadarCenterPos, null, new Color(100, 100, 100, 150), 0, RadarImageCenter, RadarScreenRadius / (RadarImage.Height * .5f), SpriteEffects.None, 0);

                // The first tank's blip scales with relative height: a tank level with the camera
                // draws at 1.0.
                if (Vector2.Distance(new Vector2(tankposition.X, tankposition.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 8000f && tankposition.Y >= 0)
                {
                    diffVect *= .0055f;
                    diffVect = Vector2.Transform(diffVect, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                    diffVect += RadarCenterPos;



                    var escala = 1f + (tankposition.Y - camera.Position.Y) / 200;
                    spriteBatch.Draw(Enemytankimage, diffVect, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                }

                // The second tank plots at fixed scale once within 8000 ground units and not below
                // zero height.
                if (Vector2.Distance(new Vector2(tankposition1.X, tankposition1.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 8000f && tankposition1.Y >= 0)
                {
                    diffVect1 *= .0055f;
                    diffVect1 = Vector2.Transform(diffVect1, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                    diffVect1 += RadarCenterPos;



                    var escala = 1f;
                    spriteBatch.Draw(Enemytankimage1, diffVect1, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                }

                // The friendly marker shows only with barra1.Valor at 0 or below and the point
                // under 8000 units away.
                if (Vector2.Distance(controlcambionivel, new Vector2(camera.Position.X, camera.Position.Z)) < 8000f && barra1.Valor <= 0)
                {
                    diffVect3 *= .0055f;
                    diffVect3 = Vector2.Transform(diffVect3, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                    diffVect3 += RadarCenterPos;



                    var escala = 1f;
                    spriteBatch.Draw(Friendtankimage, diffVect3, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                }


                // Third and fourth tanks follow the same radar steps.
                if (Vector2.Distance(new Vector2(tankposition2.X, tankposition2.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 8000f && tankposition2.Y >= 0)
                {
                    diffVect4 *= .0055f;
                    diffVect4 = Vector2.Transform(diffVect4, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                    diffVect4 += RadarCenterPos;


                    var escala = 1f;
                    spriteBatch.Draw(Enemytankimage1, diffVect4, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                }

                if (Vector2.Distance(new Vector2(tankposition3.X, tankposition3.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 8000f && tankposition3.Y >= 0)
                {
                    diffVect5 *= .0055f;
                    diffVect5 = Vector2.Transform(diffVect5, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                    diffVect5 += RadarCenterPos;


                    var escala = 1f;
                    spriteBatch.Draw(Enemytankimage1, diffVect5, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                }



                // Missile blips show with barra1.Valor at 10 or more and within 15000 units.
                foreach (GameObject enemyMissile in enemymissilesShips)
                {

                    if (Vector2.Distance(new Vector2(enemyMissile.position.X, enemyMissile.position.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 15000f && barra1.Valor >= 10)
                    {
                        diffVectmissiles1 *= .0055f;
                        diffVectmissiles1 = Vector2.Transform(diffVectmissiles1, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                        diffVectmissiles1 += RadarCenterPos;


                        var escala = 1f;
                        spriteBatch.Draw(Enemytankimagedestroy, diffVectmissiles1, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                    }

                }


                foreach (GameObject enemyMissile in enemymissilesShips1)
                {

                    if (Vector2.Distance(new Vector2(enemyMissile.position.X, enemyMissile.position.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 15000f && barra1.Valor >= 10)
                    {
                        diffVectmissiles2 *= .0055f;
                        diffVectmissiles2 = Vector2.Transform(diffVectmissiles2, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                        diffVectmissiles2 += RadarCenterPos;


                        var escala = 1f;
                        spriteBatch.Draw(Enemytankimagedestroy, diffVectmissiles2, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                    }

                }


                // Once the HUD batch closes, LEVEL02 goes straight to particles and draws no enemy
                // ship, enemy missile or bomb models.
                spriteBatch.End();



                // The three particle effects render in their fixed order.
                particleRenderer.RenderEffect(particleEffect);
                particleRenderer1.RenderEffect(particleEffect1);
                particleRenderer2.RenderEffect(particleEffect2);


                // The 3D render state is restored after the particles.
                device.RenderState.AlphaBlendEnable = false;
                device.RenderState.AlphaTestEnable = false;
                device.RenderState.DepthBufferEnable = true;
                device.SamplerStates[0] = SamplerState.LinearWrap;
                device.RenderState.DepthBufferWriteEnable = true;



                #endregion
            }





            //LEVEL 03

            if (currentGameState == GameState.LEVEL03)
            {
                #region Modeling LEVEL 03

                // Local device reference for LEVEL03.
                GraphicsDevice device = graphics.GraphicsDevice;

                // barra1 is shown with DrawOrder 10 and keeps its last position.
                barra1.Visible = true;
                barra1.DrawOrder = 10;
                // level03 takes DrawOrder 7.
                level03.DrawOrder = 7;
                sky.Theta = 5049.9f;
                // Opaque, depth-tested drawing is set before any model in this level.
                device.RenderState.AlphaBlendEnable = false;
                device.RenderState.AlphaTestEnable = false;
                device.RenderState.DepthBufferEnable = true;
                device.SamplerStates[0] = SamplerState.LinearWrap;
                device.RenderState.DepthBufferWriteEnable = true;

                // Draw the model.
                foreach (ModelMesh mesh in weapon.Meshes)
                {
                    // Weapon mesh effects are configured as in the earlier levels before each mesh
                    // draws.
                    foreach (BasicEffect effect in mesh.Effects)
                    {
                        effect.TextureEnabled = enableColorMap;
                        effect.EnableDefaultLighting();
                        effect.World = weaponTransforms[mesh.ParentBone.Index] * weaponWorldMatrix;
                        effect.View = camera.ViewMatrix;
                        effect.Projection = camera.ProjectionMatrix;
                    }

                    mesh.Draw();
                }



                // Only live player missiles are drawn.
                foreach (GameObject missile in missiles)
                {
                    if (missile.alive == true)
                    {
                        DrawGameObject(missile);
                    }
                }

                // Draw the 3d tank.
                Matrix tankWorld = Matrix.CreateRotationY(tankrotation) * Matrix.CreateTranslation(tankposition);
                // Tank matrices rotate about Y, then translate to each tank's position.
                Matrix tankWorld1 = Matrix.CreateRotationY(tankrotation1) * Matrix.CreateTranslation(tankposition1);
                Matrix tankWorld2 = Matrix.CreateRotationY(tankrotation2) * Matrix.CreateTranslation(tankposition2);
                Matrix tankWorld3 = Matrix.CreateRotationY(tankrotation3) * Matrix.CreateTranslation(tankposition3);


                // The four tanks draw with the camera's view and projection.
                tank.Draw(tankWorld, camera.ViewMatrix, camera.ProjectionMatrix);
                tank1.Draw(tankWorld1, camera.ViewMatrix, camera.ProjectionMatrix);
                tank2.Draw(tankWorld2, camera.ViewMatrix, camera.ProjectionMatrix);
                tank3.Draw(tankWorld3, camera.ViewMatrix, camera.ProjectionMatrix);


                foreach (GameObject missile in missilesenemigos)
                {

                    missile.alive = true;
                    if (missile.alive == true)
                    {
                        DrawGameObject(missile);
                    }
                }

                foreach (GameObject missile in missilesenemigos1)
                {

                    missile.alive = true;
                    if (missile.alive == true)
                    {
                        DrawGameObject(missile);
                    }
                }

                foreach (GameObject missile in missilesenemigos2)
                {

                    missile.alive = true;
                    if (missile.alive == true)
                    {
                        DrawGameObject(missile);
                    }
                }

                foreach (GameObject missile in missilesenemigos3)
                {

                    missile.alive = true;
                    if (missile.alive == true)
                    {
                        DrawGameObject(missile);
                    }
                }


                // Radar offsets relative to the camera on the X/Z plane.
                Vector2 diffVect = new Vector2(tankposition.X - camera.Position.X, tankposition.Z - camera.Position.Z);

                Vector2 diffVect1 = new Vector2(tankposition1.X - camera.Position.X, tankposition1.Z - camera.Position.Z);


                // controlcambionivel supplies X and, through its Y, world Z.
                Vector2 diffVect3 = new Vector2(controlcambionivel.X - camera.Position.X, controlcambionivel.Y - camera.Position.Z);

                Vector2 diffVect4 = new Vector2(tankposition2.X - camera.Position.X, tankposition2.Z - camera.Position.Z);


                Vector2 diffVect5 = new Vector2(tankposition3.X - camera.Position.X, tankposition3.Z - camera.Position.Z);




                foreach (GameObject enemyMissile in enemymissilesShips)
                {


                    diffVectmissiles1 = new Vector2(enemyMissile.position.X - camera.Position.X, enemyMissile.position.Z - camera.Position.Z);
                    distancemissiles1 = diffVectmissiles1.LengthSquared();


                }


                foreach (GameObject enemyMissile in enemymissilesShips1)
                {

                    diffVectmissiles2 = new Vector2(enemyMissile.position.X - camera.Position.X, enemyMissile.position.Z - camera.Position.Z);
                    distancemissiles2 = diffVectmissiles2.LengthSquared();


                }


                // Display game statistics.
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack, SaveStateMode.SaveState);
                // The stat rows repeat the fixed HUD layout.
                string line1 = "SCORE: " + score;
                spriteBatch.DrawString(Puntaje, line1, new Vector2(150, 50), Color.LightBlue);
                string line2 = "HEALTH: " + health;
                spriteBatch.DrawString(Puntaje, line2, new Vector2(150, 90), Color.LightBlue);
                string line3 = "LIVES: " + lives;
                spriteBatch.DrawString(Puntaje, line3, new Vector2(150, 130), Color.LightBlue);

                string line4 = "LEVEL: " + level;
                spriteBatch.DrawString(Puntaje, line4, new Vector2(150, 170), Color.LightBlue);





                // The 3D in-range test over the four tanks, 15000 units.
                if (Vector3.Distance(camera.Position, tankposition) <= 15000 || Vector3.Distance(camera.Position, tankposition1) <= 15000 || Vector3.Distance(camera.Position, tankposition2) <= 15000 || Vector3.Distance(camera.Position, tankposition3) <= 15000)
                {

                    string line5 = "ENEMY: ";
                    spriteBatch.DrawString(Puntaje, line5, new Vector2(150, 210), Color.LightBlue);

                    string line6 = "In-Range";
                    spriteBatch.DrawString(Puntaje, line6, new Vector2(320, 210), Color.Green);
                }

                // Draw the game crosshair

                string line9 = "+";
                // Crosshair at the window centre, offset 5 left and 10 up.
                spriteBatch.DrawString(Puntaje, line9, new Vector2((windowWidth / 2) - 5, (windowHeight / 2) - 10), Color.Red);

                // The missile icon depends on tiempodisparo, with a blank gap between 0 and 10.
                if (tiempodisparo <= 0) spriteBatch.Draw(missilegreen, new Vector2(windowWidth - 200, windowHeight - 150), Color.White);
                else if (tiempodisparo >= 10) spriteBatch.Draw(missilered, new Vector2(windowWidth - 200, windowHeight - 150), Color.White);

                // Radar background, drawn before the blips so they appear over it.
                spriteBatch.Draw(radarfondo, RadarCenterPos, null, new Color(100, 100, 100, 150), 0, RadarImageCenter, RadarScreenRadius / (RadarImage.Height * .5f), SpriteEffects.None, 0);

                // First tank blip with height-based scale.
                if (Vector2.Distance(new Vector2(tankposition.X, tankposition.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 8000f && tankposition.Y >= 0)
                {
                    diffVect *= .0055f;
                    diffVect = Vector2.Transform(diffVect, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                    diffVect += RadarCenterPos;



                    var escala = 1f + (tankposition.Y - camera.Position.Y) / 200;
                    spriteBatch.Draw(Enemytankimage, diffVect, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                }

                // Second tank blip at scale 1.
                if (Vector2.Distance(new Vector2(tankposition1.X, tankposition1.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 8000f && tankposition1.Y >= 0)
                {
                    diffVect1 *= .0055f;
                    diffVect1 = Vector2.Transform(diffVect1, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                    diffVect1 += RadarCenterPos;



                    var escala = 1f;
                    spriteBatch.Draw(Enemytankimage1, diffVect1, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                }

                // Friendly marker only while barra1.Valor is 0 or lower.
                if (Vector2.Distance(controlcambionivel, new Vector2(camera.Position.X, camera.Position.Z)) < 8000f && barra1.Valor <= 0)
                {
                    diffVect3 *= .0055f;
                    diffVect3 = Vector2.Transform(diffVect3, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                    diffVect3 += RadarCenterPos;



                    var escala = 1f;
                    spriteBatch.Draw(Friendtankimage, diffVect3, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                }


                // Third and fourth tank blips use the same range, height and mapping rules.
                if (Vector2.Distance(new Vector2(tankposition2.X, tankposition2.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 8000f && tankposition2.Y >= 0)
                {
                    diffVect4 *= .0055f;
                    diffVect4 = Vector2.Transform(diffVect4, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                    diffVect4 += RadarCenterPos;


                    var escala = 1f;
                    spriteBatch.Draw(Enemytankimage1, diffVect4, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                }

                if (Vector2.Distance(new Vector2(tankposition3.X, tankposition3.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 8000f && tankposition3.Y >= 0)
                {
                    diffVect5 *= .0055f;
                    diffVect5 = Vector2.Transform(diffVect5, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                    diffVect5 += RadarCenterPos;


                    var escala = 1f;
                    spriteBatch.Draw(Enemytankimage1, diffVect5, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                }



                foreach (GameObject enemyMissile in enemymissilesShips)
                {

                    // Missile blips require barra1.Valor at 10 or more.
                    if (Vector2.Distance(new Vector2(enemyMissile.position.X, enemyMissile.position.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 15000f && barra1.Valor >= 10)
                    {
                        diffVectmissiles1 *= .0055f;
                        diffVectmissiles1 = Vector2.Transform(diffVectmissiles1, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                        diffVectmissiles1 += RadarCenterPos;


                        var escala = 1f;
                        spriteBatch.Draw(Enemytankimagedestroy, diffVectmissiles1, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                    }

                }


                foreach (GameObject enemyMissile in enemymissilesShips1)
                {

                    if (Vector2.Distance(new Vector2(enemyMissile.position.X, enemyMissile.position.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 15000f && barra1.Valor >= 10)
                    {
                        diffVectmissiles2 *= .0055f;
                        diffVectmissiles2 = Vector2.Transform(diffVectmissiles2, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                        diffVectmissiles2 += RadarCenterPos;


                        var escala = 1f;
                        spriteBatch.Draw(Enemytankimagedestroy, diffVectmissiles2, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                    }

                }



                // Ending the batch submits the HUD before this level's 3D enemies draw.
                spriteBatch.End();

                // LEVEL03 draws more 3D lists than the other levels: enemymetrallatank first, then
                // the enemy ships and their missiles, ship bombs and four enemymetralla lists,
                // each filtered on alive.
                foreach (GameObject enemy in enemymetrallatank)
                {
                    if (enemy.alive == true)
                    {
                        DrawGameObject(enemy);
                    }
                }




                // Enemy ships from both lists draw after enemymetrallatank, skipping any not
                // alive.
                foreach (GameObject enemy in enemyShips)
                {
                    if (enemy.alive == true)
                    {
                        DrawGameObject(enemy);
                    }
                }

                foreach (GameObject enemy in enemyShips1)
                {
                    if (enemy.alive == true)
                    {
                        DrawGameObject(enemy);
                    }
                }

                // Live enemy missiles from both ship lists draw as 3D objects.
                foreach (GameObject enemyMissile in enemymissilesShips)
                {
                    if (enemyMissile.alive == true)
                    {
                        DrawGameObject(enemyMissile);
                    }
                }

                foreach (GameObject enemyMissile in enemymissilesShips1)
                {
                    if (enemyMissile.alive == true)
                    {
                        DrawGameObject(enemyMissile);
                    }
                }

                // Bombs from enemybombShips and enemybombShips1 draw only in this level, and only
                // those still alive.
                foreach (GameObject bomb in enemybombShips)
                {

                    if (bomb.alive == true)
                    {
                        DrawGameObject(bomb);
                    }
                }

                foreach (GameObject bomb in enemybombShips1)
                {
                    if (bomb.alive == true)
                    {
                        DrawGameObject(bomb);
                    }
                }


                // enemymetralla1 to enemymetralla4 are four separate lists, each checked on alive,
                // and they draw in numeric order.
                foreach (GameObject enemymetralla in enemymetralla1)
                {
                    if (enemymetralla.alive == true)
                    {
                        DrawGameObject(enemymetralla);
                    }
                }

                foreach (GameObject enemymetralla in enemymetralla2)
                {
                    if (enemymetralla.alive == true)
                    {
                        DrawGameObject(enemymetralla);
                    }
                }

                foreach (GameObject enemymetralla in enemymetralla3)
                {
                    if (enemymetralla.alive == true)
                    {
                        DrawGameObject(enemymetralla);
                    }
                }


                foreach (GameObject enemymetralla in enemymetralla4)
                {
                    if (enemymetralla.alive == true)
                    {
                        DrawGameObject(enemymetralla);
                    }
                }



                // The particle effects render last among the 3D content.
                particleRenderer.RenderEffect(particleEffect);
                particleRenderer1.RenderEffect(particleEffect1);
                particleRenderer2.RenderEffect(particleEffect2);


                // The opaque depth-tested state is restored for the next frame.
                device.RenderState.AlphaBlendEnable = false;
                device.RenderState.AlphaTestEnable = false;
                device.RenderState.DepthBufferEnable = true;
                device.SamplerStates[0] = SamplerState.LinearWrap;
                device.RenderState.DepthBufferWriteEnable = true;

                #endregion
            }







            //LEVEL 04

            if (currentGameState == GameState.LEVEL04)
            {
                #region Modeling LEVEL 04

                // Local device reference for LEVEL04.
                GraphicsDevice device = graphics.GraphicsDevice;

                // barra1 is shown with DrawOrder 10 and placed again at (930, 280), as in LEVEL00.
                barra1.Visible = true;
                barra1.DrawOrder = 10;
                barra1.Posicion = new Vector2(930, 280);


                // Play-time sky Theta, with level04 at DrawOrder 8.
                sky.Theta = 5049.9f;
                level04.DrawOrder = 8;

                // Opaque, depth-tested state is set before the weapon model.
                device.RenderState.AlphaBlendEnable = false;
                device.RenderState.AlphaTestEnable = false;
                device.RenderState.DepthBufferEnable = true;
                device.SamplerStates[0] = SamplerState.LinearWrap;
                device.RenderState.DepthBufferWriteEnable = true;

                // Draw the model.
                foreach (ModelMesh mesh in weapon.Meshes)
                {
                    // Weapon mesh effects are set from bone transform, weaponWorldMatrix and the
                    // camera.
                    foreach (BasicEffect effect in mesh.Effects)
                    {
                        effect.TextureEnabled = enableColorMap;
                        effect.EnableDefaultLighting();
                        effect.World = weaponTransforms[mesh.ParentBone.Index] * weaponWorldMatrix;
                        effect.View = camera.ViewMatrix;
                        effect.Projection = camera.ProjectionMatrix;
                    }

                    // Each mesh draws after all its effects are configured.
                    mesh.Draw();
                }



                // Live player missiles are drawn.
                foreach (GameObject missile in missiles)
                {
                    if (missile.alive == true)
                    {
                        DrawGameObject(missile);
                    }
                }

                // Draw the 3d tank.
                Matrix tankWorld = Matrix.CreateRotationY(tankrotation) * Matrix.CreateTranslation(tankposition);
                // Tank matrices use rotation followed by translation.
                Matrix tankWorld1 = Matrix.CreateRotationY(tankrotation1) * Matrix.CreateTranslation(tankposition1);
                Matrix tankWorld2 = Matrix.CreateRotationY(tankrotation2) * Matrix.CreateTranslation(tankposition2);
                Matrix tankWorld3 = Matrix.CreateRotationY(tankrotation3) * Matrix.CreateTranslation(tankposition3);



                // Each tank draws with its world matrix and the camera matrices.
                tank.Draw(tankWorld, camera.ViewMatrix, camera.ProjectionMatrix);
                tank1.Draw(tankWorld1, camera.ViewMatrix, camera.ProjectionMatrix);
                tank2.Draw(tankWorld2, camera.ViewMatrix, camera.ProjectionMatrix);
                tank3.Draw(tankWorld3, camera.ViewMatrix, camera.ProjectionMatrix);


                foreach (GameObject missile in missilesenemigos)
                {

                    missile.alive = true;
                    if (missile.alive == true)
                    {
                        DrawGameObject(missile);
                    }
                }

                foreach (GameObject missile in missilesenemigos1)
                {

                    missile.alive = true;
                    if (missile.alive == true)
                    {
                        DrawGameObject(missile);
                    }
                }

                foreach (GameObject missile in missilesenemigos2)
                {

                    missile.alive = true;
                    if (missile.alive == true)
                    {
                        DrawGameObject(missile);
                    }
                }

                foreach (GameObject missile in missilesenemigos3)
                {

                    missile.alive = true;
                    if (missile.alive == true)
                    {
                        DrawGameObject(missile);
                    }
                }


                // Ground-plane radar offsets from the camera.
                Vector2 diffVect = new Vector2(tankposition.X - camera.Position.X, tankposition.Z - camera.Position.Z);

                Vector2 diffVect1 = new Vector2(tankposition1.X - camera.Position.X, tankposition1.Z - camera.Position.Z);


                // The level-change point's Y stands in for world Z.
                Vector2 diffVect3 = new Vector2(controlcambionivel.X - camera.Position.X, controlcambionivel.Y - camera.Position.Z);

                Vector2 diffVect4 = new Vector2(tankposition2.X - camera.Position.X, tankposition2.Z - camera.Position.Z);


                Vector2 diffVect5 = new Vector2(tankposition3.X - camera.Position.X, tankposition3.Z - camera.Position.Z);




                foreach (GameObject enemyMissile in enemymissilesShips)
                {


                    diffVectmissiles1 = new Vector2(enemyMissile.position.X - camera.Position.X, enemyMissile.position.Z - camera.Position.Z);
                    distancemissiles1 = diffVectmissiles1.LengthSquared();


                }


                foreach (GameObject enemyMissile in enemymissilesShips1)
                {

                    diffVectmissiles2 = new Vector2(enemyMissile.position.X - camera.Position.X, enemyMissile.position.Z - camera.Position.Z);
                    distancemissiles2 = diffVectmissiles2.LengthSquared();


                }



                // Display game statistics.
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack, SaveStateMode.SaveState);
                // Fixed HUD rows for score, health, lives and level.
                string line1 = "SCORE: " + score;
                spriteBatch.DrawString(Puntaje, line1, new Vector2(150, 50), Color.LightBlue);
                string line2 = "HEALTH: " + health;
                spriteBatch.DrawString(Puntaje, line2, new Vector2(150, 90), Color.LightBlue);
                string line3 = "LIVES: " + lives;
                spriteBatch.DrawString(Puntaje, line3, new Vector2(150, 130), Color.LightBlue);

                string line4 = "LEVEL: " + level;
                spriteBatch.DrawString(Puntaje, line4, new Vector2(150, 170), Color.LightBlue);





                // In-Range uses the 15000-unit 3D test across all four tanks.
                if (Vector3.Distance(camera.Position, tankposition) <= 15000 || Vector3.Distance(camera.Position, tankposition1) <= 15000 || Vector3.Distance(camera.Position, tankposition2) <= 15000 || Vector3.Distance(camera.Position, tankposition3) <= 15000)
                {

                    string line5 = "ENEMY: ";
                    spriteBatch.DrawString(Puntaje, line5, new Vector2(150, 210), Color.LightBlue);

                    string line6 = "In-Range";
                    spriteBatch.DrawString(Puntaje, line6, new Vector2(320, 210), Color.Green);
                }

                // Draw the game crosshair

                string line9 = "+";
                // Crosshair near the window centre.
                spriteBatch.DrawString(Puntaje, line9, new Vector2((windowWidth / 2) - 5, (windowHeight / 2) - 10), Color.Red);

                // Missile icon: green at 0 or below, red at 10 or above.
                if (tiempodisparo <= 0) spriteBatch.Draw(missilegreen, new Vector2(windowWidth - 200, windowHeight - 150), Color.White);
                else if (tiempodisparo >= 10) spriteBatch.Draw(missilered, new Vector2(windowWidth - 200, windowHeight - 150), Color.White);

                // Radar background with translucent grey tint.
                spriteBatch.Draw(radarfondo, RadarCenterPos, null, new Color(100, 100, 100, 150), 0, RadarImageCenter, RadarScreenRadius / (RadarImage.Height * .5f), SpriteEffects.None, 0);

                // The first tank blip appears within 8000 units at non-negative height.
                if (Vector2.Distance(new Vector2(tankposition.X, tankposition.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 8000f && tankposition.Y >= 0)
                {
                    diffVect *= .0055f;
                    diffVect = Vector2.Transform(diffVect, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                    diffVect += RadarCenterPos;



                    // Height-based scale: 50 units above the camera gives 1.25.
                    var escala = 1f + (tankposition.Y - camera.Position.Y) / 200;
                    spriteBatch.Draw(Enemytankimage, diffVect, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                }

                // The second tank blip is drawn at fixed scale 1.
                if (Vector2.Distance(new Vector2(tankposition1.X, tankposition1.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 8000f && tankposition1.Y >= 0)
                {
                    diffVect1 *= .0055f;
                    diffVect1 = Vector2.Transform(diffVect1, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                    diffVect1 += RadarCenterPos;



                    var escala = 1f;
                    spriteBatch.Draw(Enemytankimage1, diffVect1, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                }

                // Friendly marker under 8000 units with barra1.Valor at 0 or below.
                if (Vector2.Distance(controlcambionivel, new Vector2(camera.Position.X, camera.Position.Z)) < 8000f && barra1.Valor <= 0)
                {
                    diffVect3 *= .0055f;
                    diffVect3 = Vector2.Transform(diffVect3, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                    diffVect3 += RadarCenterPos;



                    var escala = 1f;
                    spriteBatch.Draw(Friendtankimage, diffVect3, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                }


                // Third and fourth tank blips follow the same steps.
                if (Vector2.Distance(new Vector2(tankposition2.X, tankposition2.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 8000f && tankposition2.Y >= 0)
                {
                    diffVect4 *= .0055f;
                    diffVect4 = Vector2.Transform(diffVect4, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                    diffVect4 += RadarCenterPos;


                    var escala = 1f;
                    spriteBatch.Draw(Enemytankimage1, diffVect4, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                }

                if (Vector2.Distance(new Vector2(tankposition3.X, tankposition3.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 8000f && tankposition3.Y >= 0)
                {
                    diffVect5 *= .0055f;
                    diffVect5 = Vector2.Transform(diffVect5, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                    diffVect5 += RadarCenterPos;


                    var escala = 1f;
                    spriteBatch.Draw(Enemytankimage1, diffVect5, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                }



                // Missile blips need barra1.Valor at 10 or more and a distance within 15000.
                foreach (GameObject enemyMissile in enemymissilesShips)
                {

                    if (Vector2.Distance(new Vector2(enemyMissile.position.X, enemyMissile.position.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 15000f && barra1.Valor >= 10)
                    {
                        diffVectmissiles1 *= .0055f;
                        diffVectmissiles1 = Vector2.Transform(diffVectmissiles1, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                        diffVectmissiles1 += RadarCenterPos;


                        var escala = 1f;
                        spriteBatch.Draw(Enemytankimagedestroy, diffVectmissiles1, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                    }

                }


                foreach (GameObject enemyMissile in enemymissilesShips1)
                {

                    if (Vector2.Distance(new Vector2(enemyMissile.position.X, enemyMissile.position.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 15000f && barra1.Valor >= 10)
                    {
                        diffVectmissiles2 *= .0055f;
                        diffVectmissiles2 = Vector2.Transform(diffVectmissiles2, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                        diffVectmissiles2 += RadarCenterPos;


                        var escala = 1f;
                        spriteBatch.Draw(Enemytankimagedestroy, diffVectmissiles2, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                    }

                }



                // The HUD batch ends before the enemy models draw.
                spriteBatch.End();


                // Live enemies from both ship lists draw as 3D objects.
                foreach (GameObject enemy in enemyShips)
                {
                    if (enemy.alive == true)
                    {
                        DrawGameObject(enemy);
                    }
                }

                foreach (GameObject enemy in enemyShips1)
                {
                    if (enemy.alive == true)
                    {
                        DrawGameObject(enemy);
                    }
                }

                // Live enemy missiles from both lists draw after the ships.
                foreach (GameObject enemyMissile in enemymissilesShips)
                {
                    if (enemyMissile.alive == true)
                    {
                        DrawGameObject(enemyMissile);
                    }
                }

                foreach (GameObject enemyMissile in enemymissilesShips1)
                {
                    if (enemyMissile.alive == true)
                    {
                        DrawGameObject(enemyMissile);
                    }
                }



                // Particle effects render in their fixed order.
                particleRenderer.RenderEffect(particleEffect);
                particleRenderer1.RenderEffect(particleEffect1);
                particleRenderer2.RenderEffect(particleEffect2);


                // The 3D render state is restored after the particles.
                device.RenderState.AlphaBlendEnable = false;
                device.RenderState.AlphaTestEnable = false;
                device.RenderState.DepthBufferEnable = true;
                device.SamplerStates[0] = SamplerState.LinearWrap;
                device.RenderState.DepthBufferWriteEnable = true;


                #endregion
            }






            //LEVEL 05

            if (currentGameState == GameState.LEVEL05)
            {
                // Local device reference for LEVEL05.
                GraphicsDevice device = graphics.GraphicsDevice;


                // barra1 is shown with DrawOrder 10.
                barra1.Visible = true;
                barra1.DrawOrder = 10;
                // Its position is set to (930, 280) in this level too.
                barra1.Posicion = new Vector2(930, 280);


                // Play-time sky Theta.
                sky.Theta = 5049.9f;
                // level05 takes DrawOrder 9, the highest level value in this method and still
                // below barra1's 10.
                level05.DrawOrder = 9;

                // Opaque, depth-tested state is set before any model.
                device.RenderState.AlphaBlendEnable = false;
                device.RenderState.AlphaTestEnable = false;
                device.RenderState.DepthBufferEnable = true;
                device.SamplerStates[0] = SamplerState.LinearWrap;
                device.RenderState.DepthBufferWriteEnable = true;

                // Draw the model.
                foreach (ModelMesh mesh in weapon.Meshes)
                {
                    // Weapon mesh effects get world, view and projection plus default lighting.
                    foreach (BasicEffect effect in mesh.Effects)
                    {
                        effect.TextureEnabled = enableColorMap;
                        effect.EnableDefaultLighting();
                        effect.World = weaponTransforms[mesh.ParentBone.Index] * weaponWorldMatrix;
                        effect.View = camera.ViewMatrix;
                        effect.Projection = camera.ProjectionMatrix;
                    }

                    // The mesh draws after its effects are set.
                    mesh.Draw();
                }




                // Only live player missiles are drawn.
                foreach (GameObject missile in missiles)
                {
                    if (missile.alive == true)
                    {
                        DrawGameObject(missile);
                    }
                }

                // Draw the 3d tank.
                Matrix tankWorld = Matrix.CreateRotationY(tankrotation) * Matrix.CreateTranslation(tankposition);
                // Tank matrices rotate first, then translate.
                Matrix tankWorld1 = Matrix.CreateRotationY(tankrotation1) * Matrix.CreateTranslation(tankposition1);
                Matrix tankWorld2 = Matrix.CreateRotationY(tankrotation2) * Matrix.CreateTranslation(tankposition2);
                Matrix tankWorld3 = Matrix.CreateRotationY(tankrotation3) * Matrix.CreateTranslation(tankposition3);



                // The four tanks draw with shared camera matrices.
                tank.Draw(tankWorld, camera.ViewMatrix, camera.ProjectionMatrix);
                tank1.Draw(tankWorld1, camera.ViewMatrix, camera.ProjectionMatrix);
                tank2.Draw(tankWorld2, camera.ViewMatrix, camera.ProjectionMatrix);
                tank3.Draw(tankWorld3, camera.ViewMatrix, camera.ProjectionMatrix);


                foreach (GameObject missile in missilesenemigos)
                {

                    missile.alive = true;
                    if (missile.alive == true)
                    {
                        DrawGameObject(missile);
                    }
                }

                foreach (GameObject missile in missilesenemigos1)
                {

                    missile.alive = true;
                    if (missile.alive == true)
                    {
                        DrawGameObject(missile);
                    }
                }

                foreach (GameObject missile in missilesenemigos2)
                {

                    missile.alive = true;
                    if (missile.alive == true)
                    {
                        DrawGameObject(missile);
                    }
                }

                foreach (GameObject missile in missilesenemigos3)
                {

                    missile.alive = true;
                    if (missile.alive == true)
                    {
                        DrawGameObject(missile);
                    }
                }


                // Radar offsets in ground-plane coordinates relative to the camera.
                Vector2 diffVect = new Vector2(tankposition.X - camera.Position.X, tankposition.Z - camera.Position.Z);

                Vector2 diffVect1 = new Vector2(tankposition1.X - camera.Position.X, tankposition1.Z - camera.Position.Z);


                // controlcambionivel's Y holds world Z.
                Vector2 diffVect3 = new Vector2(controlcambionivel.X - camera.Position.X, controlcambionivel.Y - camera.Position.Z);

                Vector2 diffVect4 = new Vector2(tankposition2.X - camera.Position.X, tankposition2.Z - camera.Position.Z);


                Vector2 diffVect5 = new Vector2(tankposition3.X - camera.Position.X, tankposition3.Z - camera.Position.Z);




                // Per-missile offsets for enemymissilesShips, on the same X/Z plane as the tanks.
                foreach (GameObject enemyMissile in enemymissilesShips)
                {


                    diffVectmissiles1 = new Vector2(enemyMissile.position.X - camera.Position.X, enemyMissile.position.Z - camera.Position.Z);
                    distancemissiles1 = diffVectmissiles1.LengthSquared();


                }


                foreach (GameObject enemyMissile in enemymissilesShips1)
                {

                    diffVectmissiles2 = new Vector2(enemyMissile.position.X - camera.Position.X, enemyMissile.position.Z - camera.Position.Z);
                    distancemissiles2 = diffVectmissiles2.LengthSquared();


                }



                // Display game statistics.
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack, SaveStateMode.SaveState);
                // Stat rows at the fixed HUD positions.
                string line1 = "SCORE: " + score;
                spriteBatch.DrawString(Puntaje, line1, new Vector2(150, 50), Color.LightBlue);
                string line2 = "HEALTH: " + health;
                spriteBatch.DrawString(Puntaje, line2, new Vector2(150, 90), Color.LightBlue);
                string line3 = "LIVES: " + lives;
                spriteBatch.DrawString(Puntaje, line3, new Vector2(150, 130), Color.LightBlue);

                string line4 = "LEVEL: " + level;
                spriteBatch.DrawString(Puntaje, line4, new Vector2(150, 170), Color.LightBlue);





                // 3D in-range test at 15000 units over the four tanks.
                if (Vector3.Distance(camera.Position, tankposition) <= 15000 || Vector3.Distance(camera.Position, tankposition1) <= 15000 || Vector3.Distance(camera.Position, tankposition2) <= 15000 || Vector3.Distance(camera.Position, tankposition3) <= 15000)
                {

                    string line5 = "ENEMY: ";
                    spriteBatch.DrawString(Puntaje, line5, new Vector2(150, 210), Color.LightBlue);

                    string line6 = "In-Range";
                    spriteBatch.DrawString(Puntaje, line6, new Vector2(320, 210), Color.Green);
                }

                // Draw the game crosshair

                string line9 = "+";
                // Red crosshair glyph near the centre.
                spriteBatch.DrawString(Puntaje, line9, new Vector2((windowWidth / 2) - 5, (windowHeight / 2) - 10), Color.Red);

                // Missile icon by tiempodisparo, none between 0 and 10.
                if (tiempodisparo <= 0) spriteBatch.Draw(missilegreen, new Vector2(windowWidth - 200, windowHeight - 150), Color.White);
                else if (tiempodisparo >= 10) spriteBatch.Draw(missilered, new Vector2(windowWidth - 200, windowHeight - 150), Color.White);

                // The radar background is drawn before the blips so they appear over it.
                spriteBatch.Draw(radarfondo, RadarCenterPos, null, new Color(100, 100, 100, 150), 0, RadarImageCenter, RadarScreenRadius / (RadarImage.Height * .5f), SpriteEffects.None, 0);

                // First tank blip within 8000 units and at or above Y = 0.
                if (Vector2.Distance(new Vector2(tankposition.X, tankposition.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 8000f && tankposition.Y >= 0)
                {
                    diffVect *= .0055f;
                    diffVect = Vector2.Transform(diffVect, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                    diffVect += RadarCenterPos;



                    // Scale grows by 0.005 per unit of height above the camera.
                    var escala = 1f + (tankposition.Y - camera.Position.Y) / 200;
                    spriteBatch.Draw(Enemytankimage, diffVect, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                }

                // Second tank blip at scale 1.
                if (Vector2.Distance(new Vector2(tankposition1.X, tankposition1.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 8000f && tankposition1.Y >= 0)
                {
                    diffVect1 *= .0055f;
                    diffVect1 = Vector2.Transform(diffVect1, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                    diffVect1 += RadarCenterPos;



                    var escala = 1f;
                    spriteBatch.Draw(Enemytankimage1, diffVect1, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                }

                // Friendly marker only while barra1.Valor is 0 or below.
                if (Vector2.Distance(controlcambionivel, new Vector2(camera.Position.X, camera.Position.Z)) < 8000f && barra1.Valor <= 0)
                {
                    diffVect3 *= .0055f;
                    diffVect3 = Vector2.Transform(diffVect3, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                    diffVect3 += RadarCenterPos;



                    var escala = 1f;
                    spriteBatch.Draw(Friendtankimage, diffVect3, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                }


                // Third and fourth tank blips as in the other levels.
                if (Vector2.Distance(new Vector2(tankposition2.X, tankposition2.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 8000f && tankposition2.Y >= 0)
                {
                    diffVect4 *= .0055f;
                    diffVect4 = Vector2.Transform(diffVect4, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                    diffVect4 += RadarCenterPos;


                    var escala = 1f;
                    spriteBatch.Draw(Enemytankimage1, diffVect4, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                }

                if (Vector2.Distance(new Vector2(tankposition3.X, tankposition3.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 8000f && tankposition3.Y >= 0)
                {
                    diffVect5 *= .0055f;
                    diffVect5 = Vector2.Transform(diffVect5, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                    diffVect5 += RadarCenterPos;


                    var escala = 1f;
                    spriteBatch.Draw(Enemytankimage1, diffVect5, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                }



                // Missile blips show while barra1.Valor is at least 10.
                foreach (GameObject enemyMissile in enemymissilesShips)
                {

                    if (Vector2.Distance(new Vector2(enemyMissile.position.X, enemyMissile.position.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 15000f && barra1.Valor >= 10)
                    {
                        diffVectmissiles1 *= .0055f;
                        diffVectmissiles1 = Vector2.Transform(diffVectmissiles1, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                        diffVectmissiles1 += RadarCenterPos;


                        var escala = 1f;
                        spriteBatch.Draw(Enemytankimagedestroy, diffVectmissiles1, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                    }

                }


                foreach (GameObject enemyMissile in enemymissilesShips1)
                {

                    if (Vector2.Distance(new Vector2(enemyMissile.position.X, enemyMissile.position.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 15000f && barra1.Valor >= 10)
                    {
                        diffVectmissiles2 *= .0055f;
                        diffVectmissiles2 = Vector2.Transform(diffVectmissiles2, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                        diffVectmissiles2 += RadarCenterPos;


                        var escala = 1f;
                        spriteBatch.Draw(Enemytankimagedestroy, diffVectmissiles2, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                    }

                }



                // End of the HUD batch, before this level's 3D enemies.
                spriteBatch.End();



                // Live enemies from enemyShips and enemyShips1 are drawn.
                foreach (GameObject enemy in enemyShips)
                {
                    if (enemy.alive == true)
                    {
                        DrawGameObject(enemy);
                    }
                }

                foreach (GameObject enemy in enemyShips1)
                {
                    if (enemy.alive == true)
                    {
                        DrawGameObject(enemy);
                    }
                }

                // Live enemy missiles from both lists are drawn.
                foreach (GameObject enemyMissile in enemymissilesShips)
                {
                    if (enemyMissile.alive == true)
                    {
                        DrawGameObject(enemyMissile);
                    }
                }

                foreach (GameObject enemyMissile in enemymissilesShips1)
                {
                    if (enemyMissile.alive == true)
                    {
                        DrawGameObject(enemyMissile);
                    }
                }



                // Particle effects render in their fixed order.
                particleRenderer.RenderEffect(particleEffect);
                particleRenderer1.RenderEffect(particleEffect1);
                particleRenderer2.RenderEffect(particleEffect2);


                // Render state reset; this level's block has no #region wrapper but otherwise
                // matches the others.
                device.RenderState.AlphaBlendEnable = false;
                device.RenderState.AlphaTestEnable = false;
                device.RenderState.DepthBufferEnable = true;
                device.SamplerStates[0] = SamplerState.LinearWrap;
                device.RenderState.DepthBufferWriteEnable = true;
            }



            //LEVEL 06

            if (currentGameState == GameState.LEVEL06)
            {
                #region Modeling LEVEL 06

                // Local device reference for LEVEL06.
                GraphicsDevice device = graphics.GraphicsDevice;

                // barra1 is shown with DrawOrder 10 and placed at (930, 280).
                barra1.Visible = true;
                barra1.DrawOrder = 10;
                barra1.Posicion = new Vector2(930, 280);

                // level06 takes DrawOrder 4, the same value LEVEL00 gives level00.
                level06.DrawOrder = 4;
                sky.Theta = 5049.9f;
                // Opaque, depth-tested state is set before the weapon model.
                device.RenderState.AlphaBlendEnable = false;
                device.RenderState.AlphaTestEnable = false;
                device.RenderState.DepthBufferEnable = true;
                device.SamplerStates[0] = SamplerState.LinearWrap;
                device.RenderState.DepthBufferWriteEnable = true;

                // Draw the model.
                foreach (ModelMesh mesh in weapon.Meshes)
                {
                    // Weapon mesh effects are set from bone transform, weaponWorldMatrix and the
                    // camera.
                    foreach (BasicEffect effect in mesh.Effects)
                    {
                        effect.TextureEnabled = enableColorMap;
                        effect.EnableDefaultLighting();
                        effect.World = weaponTransforms[mesh.ParentBone.Index] * weaponWorldMatrix;
                        effect.View = camera.ViewMatrix;
                        effect.Projection = camera.ProjectionMatrix;
                    }

                    // Each mesh draws once its effects are configured.
                    mesh.Draw();
                }



                // Live player missiles only.
                foreach (GameObject missile in missiles)
                {
                    if (missile.alive == true)
                    {
                        DrawGameObject(missile);
                    }
                }

                // Draw the 3d tank.
                Matrix tankWorld = Matrix.CreateRotationY(tankrotation) * Matrix.CreateTranslation(tankposition);
                // Tank matrices rotate about Y, then translate.
                Matrix tankWorld1 = Matrix.CreateRotationY(tankrotation1) * Matrix.CreateTranslation(tankposition1);
                Matrix tankWorld2 = Matrix.CreateRotationY(tankrotation2) * Matrix.CreateTranslation(tankposition2);
                Matrix tankWorld3 = Matrix.CreateRotationY(tankrotation3) * Matrix.CreateTranslation(tankposition3);



                // The four tanks draw with the camera's view and projection.
                tank.Draw(tankWorld, camera.ViewMatrix, camera.ProjectionMatrix);
                tank1.Draw(tankWorld1, camera.ViewMatrix, camera.ProjectionMatrix);
                tank2.Draw(tankWorld2, camera.ViewMatrix, camera.ProjectionMatrix);
                tank3.Draw(tankWorld3, camera.ViewMatrix, camera.ProjectionMatrix);


                foreach (GameObject missile in missilesenemigos)
                {

                    missile.alive = true;
                    if (missile.alive == true)
                    {
                        DrawGameObject(missile);
                    }
                }

                foreach (GameObject missile in missilesenemigos1)
                {

                    missile.alive = true;
                    if (missile.alive == true)
                    {
                        DrawGameObject(missile);
                    }
                }

                foreach (GameObject missile in missilesenemigos2)
                {

                    missile.alive = true;
                    if (missile.alive == true)
                    {
                        DrawGameObject(missile);
                    }
                }

                foreach (GameObject missile in missilesenemigos3)
                {

                    missile.alive = true;
                    if (missile.alive == true)
                    {
                        DrawGameObject(missile);
                    }
                }


                // Camera-relative radar offsets on the X/Z plane.
                Vector2 diffVect = new Vector2(tankposition.X - camera.Position.X, tankposition.Z - camera.Position.Z);

                Vector2 diffVect1 = new Vector2(tankposition1.X - camera.Position.X, tankposition1.Z - camera.Position.Z);


                // The level-change point's Y stands for world Z.
                Vector2 diffVect3 = new Vector2(controlcambionivel.X - camera.Position.X, controlcambionivel.Y - camera.Position.Z);

                Vector2 diffVect4 = new Vector2(tankposition2.X - camera.Position.X, tankposition2.Z - camera.Position.Z);


                Vector2 diffVect5 = new Vector2(tankposition3.X - camera.Position.X, tankposition3.Z - camera.Position.Z);




                // Offsets for each missile in enemymissilesShips.
                foreach (GameObject enemyMissile in enemymissilesShips)
                {


                    diffVectmissiles1 = new Vector2(enemyMissile.position.X - camera.Position.X, enemyMissile.position.Z - camera.Position.Z);
                    distancemissiles1 = diffVectmissiles1.LengthSquared();


                }


                foreach (GameObject enemyMissile in enemymissilesShips1)
                {

                    diffVectmissiles2 = new Vector2(enemyMissile.position.X - camera.Position.X, enemyMissile.position.Z - camera.Position.Z);
                    distancemissiles2 = diffVectmissiles2.LengthSquared();


                }



                // Display game statistics.
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack, SaveStateMode.SaveState);
                // Fixed HUD stat rows.
                string line1 = "SCORE: " + score;
                spriteBatch.DrawString(Puntaje, line1, new Vector2(150, 50), Color.LightBlue);
                string line2 = "HEALTH: " + health;
                spriteBatch.DrawString(Puntaje, line2, new Vector2(150, 90), Color.LightBlue);
                string line3 = "LIVES: " + lives;
                spriteBatch.DrawString(Puntaje, line3, new Vector2(150, 130), Color.LightBlue);

                string line4 = "LEVEL: " + level;
                spriteBatch.DrawString(Puntaje, line4, new Vector2(150, 170), Color.LightBlue);





                // 3D in-range test across the four tanks.
                if (Vector3.Distance(camera.Position, tankposition) <= 15000 || Vector3.Distance(camera.Position, tankposition1) <= 15000 || Vector3.Distance(camera.Position, tankposition2) <= 15000 || Vector3.Distance(camera.Position, tankposition3) <= 15000)
                {

                    string line5 = "ENEMY: ";
                    spriteBatch.DrawString(Puntaje, line5, new Vector2(150, 210), Color.LightBlue);

                    string line6 = "In-Range";
                    spriteBatch.DrawString(Puntaje, line6, new Vector2(320, 210), Color.Green);
                }

                // Draw the game crosshair

                string line9 = "+";
                // Crosshair near the window centre.
                spriteBatch.DrawString(Puntaje, line9, new Vector2((windowWidth / 2) - 5, (windowHeight / 2) - 10), Color.Red);

                // Missile readiness icon from tiempodisparo.
                if (tiempodisparo <= 0) spriteBatch.Draw(missilegreen, new Vector2(windowWidth - 200, windowHeight - 150), Color.White);
                else if (tiempodisparo >= 10) spriteBatch.Draw(missilered, new Vector2(windowWidth - 200, windowHeight - 150), Color.White);

                // Translucent radar background.
                spriteBatch.Draw(radarfondo, RadarCenterPos, null, new Color(100, 100, 100, 150), 0, RadarImageCenter, RadarScreenRadius / (RadarImage.Height * .5f), SpriteEffects.None, 0);

                // First tank blip with range, height and heading rotation.
                if (Vector2.Distance(new Vector2(tankposition.X, tankposition.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 8000f && tankposition.Y >= 0)
                {
                    diffVect *= .0055f;
                    diffVect = Vector2.Transform(diffVect, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                    diffVect += RadarCenterPos;



                    // Height-scaled blip: 200 units above the camera doubles its size.
                    var escala = 1f + (tankposition.Y - camera.Position.Y) / 200;
                    spriteBatch.Draw(Enemytankimage, diffVect, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                }

                // Second tank blip at fixed scale.
                if (Vector2.Distance(new Vector2(tankposition1.X, tankposition1.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 8000f && tankposition1.Y >= 0)
                {
                    diffVect1 *= .0055f;
                    diffVect1 = Vector2.Transform(diffVect1, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                    diffVect1 += RadarCenterPos;



                    var escala = 1f;
                    spriteBatch.Draw(Enemytankimage1, diffVect1, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                }

                // Friendly marker gated by barra1.Valor at 0 or below.
                if (Vector2.Distance(controlcambionivel, new Vector2(camera.Position.X, camera.Position.Z)) < 8000f && barra1.Valor <= 0)
                {
                    diffVect3 *= .0055f;
                    diffVect3 = Vector2.Transform(diffVect3, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                    diffVect3 += RadarCenterPos;



                    var escala = 1f;
                    spriteBatch.Draw(Friendtankimage, diffVect3, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                }


                // Third and fourth tank blips.
                if (Vector2.Distance(new Vector2(tankposition2.X, tankposition2.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 8000f && tankposition2.Y >= 0)
                {
                    diffVect4 *= .0055f;
                    diffVect4 = Vector2.Transform(diffVect4, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                    diffVect4 += RadarCenterPos;


                    var escala = 1f;
                    spriteBatch.Draw(Enemytankimage1, diffVect4, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                }

                if (Vector2.Distance(new Vector2(tankposition3.X, tankposition3.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 8000f && tankposition3.Y >= 0)
                {
                    diffVect5 *= .0055f;
                    diffVect5 = Vector2.Transform(diffVect5, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                    diffVect5 += RadarCenterPos;


                    var escala = 1f;
                    spriteBatch.Draw(Enemytankimage1, diffVect5, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                }



                // Missile blips gated by barra1.Valor at 10 or more.
                foreach (GameObject enemyMissile in enemymissilesShips)
                {

                    if (Vector2.Distance(new Vector2(enemyMissile.position.X, enemyMissile.position.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 15000f && barra1.Valor >= 10)
                    {
                        diffVectmissiles1 *= .0055f;
                        diffVectmissiles1 = Vector2.Transform(diffVectmissiles1, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                        diffVectmissiles1 += RadarCenterPos;


                        var escala = 1f;
                        spriteBatch.Draw(Enemytankimagedestroy, diffVectmissiles1, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                    }

                }


                foreach (GameObject enemyMissile in enemymissilesShips1)
                {

                    if (Vector2.Distance(new Vector2(enemyMissile.position.X, enemyMissile.position.Z), new Vector2(camera.Position.X, camera.Position.Z)) <= 15000f && barra1.Valor >= 10)
                    {
                        diffVectmissiles2 *= .0055f;
                        diffVectmissiles2 = Vector2.Transform(diffVectmissiles2, Matrix.CreateRotationZ(camera.HeadingDegrees * MathHelper.Pi / 180f));
                        diffVectmissiles2 += RadarCenterPos;


                        var escala = 1f;
                        spriteBatch.Draw(Enemytankimagedestroy, diffVectmissiles2, null, Color.White, 0, new Vector2(0f, 0f), escala, SpriteEffects.None, 0);


                    }

                }



                // The HUD batch ends before the enemy models draw.
                spriteBatch.End();



                // Live enemies from both ship lists.
                foreach (GameObject enemy in enemyShips)
                {
                    if (enemy.alive == true)
                    {
                        DrawGameObject(enemy);
                    }
                }

                foreach (GameObject enemy in enemyShips1)
                {
                    if (enemy.alive == true)
                    {
                        DrawGameObject(enemy);
                    }
                }

                // Live enemy missiles from both lists.
                foreach (GameObject enemyMissile in enemymissilesShips)
                {
                    if (enemyMissile.alive == true)
                    {
                        DrawGameObject(enemyMissile);
                    }
                }

                foreach (GameObject enemyMissile in enemymissilesShips1)
                {
                    if (enemyMissile.alive == true)
                    {
                        DrawGameObject(enemyMissile);
                    }
                }



                // Particle effects in their fixed order.
                particleRenderer.RenderEffect(particleEffect);
                particleRenderer1.RenderEffect(particleEffect1);
                particleRenderer2.RenderEffect(particleEffect2);


                // Render state restored for the next frame.
                device.RenderState.AlphaBlendEnable = false;
                device.RenderState.AlphaTestEnable = false;
                device.RenderState.DepthBufferEnable = true;
                device.SamplerStates[0] = SamplerState.LinearWrap;
                device.RenderState.DepthBufferWriteEnable = true;



                #endregion
            }




            // The statistics screen is drawn entirely by Estadisticas(); this block neither clears
            // nor opens a batch.
            if (currentGameState == GameState.ESTADISTICAS)
            {
                Estadisticas();
            }




            if (currentGameState == GameState.LEVEL_CHANGE)
            {
               
                // Immediate mode draws sprites in call order, which the loading letters depend on:
                // each green letter is submitted after its gold copy at the same spot and so
                // covers it.
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend,SpriteSortMode.Immediate,SaveStateMode.SaveState);

                // There is no Clear in this state; the full-window background covers whatever
                // base.Draw produced.
                spriteBatch.Draw(backgroundlobby, new Rectangle(0, 0, windowWidth, windowHeight), Color.White);

                // LOADING is spelled one glyph per string at hand-set x offsets from 220 left of
                // centre to 150 right of it, so each letter can change colour on its own.
                string line = "L";
                spriteBatch.DrawString(spriteloading, line, new Vector2((windowWidth / 2) - 220, (windowHeight / 2) - 60), Color.Gold);

                string line2 = "O";
                spriteBatch.DrawString(spriteloading, line2, new Vector2((windowWidth / 2) - 170, (windowHeight / 2) - 60), Color.Gold);

                string line3 = "A";
                spriteBatch.DrawString(spriteloading, line3, new Vector2((windowWidth / 2) - 90, (windowHeight / 2) - 60), Color.Gold);

                string line4 = "D";
                spriteBatch.DrawString(spriteloading, line4, new Vector2((windowWidth / 2) - 20, (windowHeight / 2) - 60), Color.Gold);

                string line5 = "I";
                spriteBatch.DrawString(spriteloading, line5, new Vector2((windowWidth / 2) + 40, (windowHeight / 2) - 60), Color.Gold);

                string line6 = "N";
                spriteBatch.DrawString(spriteloading, line6, new Vector2((windowWidth / 2) + 80, (windowHeight / 2) - 60), Color.Gold);

                string line7 = "G...";
                spriteBatch.DrawString(spriteloading, line7, new Vector2((windowWidth / 2) + 150, (windowHeight / 2) - 60), Color.Gold);


                // As cargavalor falls, letters turn green from left to right at thresholds 130
                // apart, from 870 down to 90. At 600, for example, L, O and A are green while D,
                // I, N and G... stay gold.
                if (cargavalor <= 870)
                {
                    string line8 = "L";
                    spriteBatch.DrawString(spriteloading, line8, new Vector2((windowWidth / 2) - 220, (windowHeight / 2) - 60), Color.Green);
                }

                if (cargavalor <= 740)
                {
                    string line9 = "O";
                    spriteBatch.DrawString(spriteloading, line9, new Vector2((windowWidth / 2) - 170, (windowHeight / 2) - 60), Color.Green);
                }

                if (cargavalor <= 610)
                {
                    string line10 = "A";
                    spriteBatch.DrawString(spriteloading, line10, new Vector2((windowWidth / 2) - 90, (windowHeight / 2) - 60), Color.Green);
                }

                if (cargavalor <= 480)
                {
                    string line11 = "D";
                    spriteBatch.DrawString(spriteloading, line11, new Vector2((windowWidth / 2) - 20, (windowHeight / 2) - 60), Color.Green);
                }

                if (cargavalor <= 350)
                {
                    string line12 = "I";
                    spriteBatch.DrawString(spriteloading, line12, new Vector2((windowWidth / 2) + 40, (windowHeight / 2) - 60), Color.Green);
                }

                if (cargavalor <= 220)
                {
                    string line13 = "N";
                    spriteBatch.DrawString(spriteloading, line13, new Vector2((windowWidth / 2) + 80, (windowHeight / 2) - 60), Color.Green);
                }

                if (cargavalor <= 90)
                {
                    string line14 = "G...";
                    spriteBatch.DrawString(spriteloading, line14, new Vector2((windowWidth / 2) + 150, (windowHeight / 2) - 60), Color.Green);
                }


                spriteBatch.End();




                // The start prompt has its own batch and appears only once cargavalor is 0 or
                // below, after every letter has turned green.
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack,SaveStateMode.SaveState);
                
                if (cargavalor <= 0)
                {
                    string line1 = "Press A to begin...";
                    spriteBatch.DrawString(spritefontmenu, line1, new Vector2((windowWidth / 2) - 200, windowHeight / 2), Color.Red);
                }

                spriteBatch.End();
            }

            // This check sits outside the state blocks, so it runs in any state whenever
            // controlstorage is 200. Its Clear wipes everything drawn earlier this frame, so on
            // the lobby only this copy of the warning, with its wider left offsets, stays visible;
            // the blood overlays, reminders and pause menu below still draw over it.
            if (controlstorage == 200)
            {
                GraphicsDevice.Clear(Color.Black);

                
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend,SpriteSortMode.Immediate,SaveStateMode.SaveState);

                string line2 = "A valid storage device is ";
                spriteBatch.DrawString(Puntaje, line2, new Vector2((windowWidth / 2) - 200, (windowHeight / 2) - 100), Color.LightBlue);

                string line3 = "required to play this game: ";
                spriteBatch.DrawString(Puntaje, line3, new Vector2((windowWidth / 2) - 190, (windowHeight / 2) - 50), Color.LightBlue);

                string line4 = "Press X to continue: ";
                spriteBatch.DrawString(Puntaje, line4, new Vector2((windowWidth / 2) - 150, (windowHeight / 2)), Color.LightBlue);
               

                spriteBatch.End();
            }

            //Pantalla de muerte

            if (currentGameState == GameState.DEAD)
            {
                // The death screen batch is Immediate, so the red letters below cover their gold
                // copies in call order, as on the loading screen.
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.SaveState);

                // TransparentBlack clears colour with zero alpha; the full-window tanquedead image
                // drawn next covers it.
                GraphicsDevice.Clear(Color.TransparentBlack);



                // Rumble is stopped on every frame of the death screen.
                controlvibration = 0;
                GamePad.SetVibration(usuarioconectado, 0f, 0f);

                spriteBatch.Draw(tanquedead, new Rectangle(0, 0, windowWidth, windowHeight), Color.White);




                // YOU ARE is spelled letter by letter on one row, with DEAD... 60 pixels lower;
                // all letters start gold.
                string line = "Y";
                spriteBatch.DrawString(spriteloading, line, new Vector2((windowWidth / 2) - 220, (windowHeight / 2) - 60), Color.Gold);

                string line2 = "O";
                spriteBatch.DrawString(spriteloading, line2, new Vector2((windowWidth / 2) - 170, (windowHeight / 2) - 60), Color.Gold);

                string line3 = "U";
                spriteBatch.DrawString(spriteloading, line3, new Vector2((windowWidth / 2) - 90, (windowHeight / 2) - 60), Color.Gold);

                string line4 = "A";
                spriteBatch.DrawString(spriteloading, line4, new Vector2((windowWidth / 2) + 30, (windowHeight / 2) - 60), Color.Gold);

                string line5 = "R";
                spriteBatch.DrawString(spriteloading, line5, new Vector2((windowWidth / 2) + 80, (windowHeight / 2) - 60), Color.Gold);

                string line6 = "E";
                spriteBatch.DrawString(spriteloading, line6, new Vector2((windowWidth / 2) + 120, (windowHeight / 2) - 60), Color.Gold);

                string line7 = "D  E  A  D  ...";
                spriteBatch.DrawString(spriteloading, line7, new Vector2((windowWidth / 2) - 160, (windowHeight / 2)), Color.Gold);


                // controldead uses the same thresholds as the loading screen, 870 down to 90,
                // turning letters red in order. At 400, Y, O, U and A are red while R, E and
                // DEAD... stay gold.
                if (controldead <= 870)
                {
                    string line8 = "Y";
                    spriteBatch.DrawString(spriteloading, line8, new Vector2((windowWidth / 2) - 220, (windowHeight / 2) - 60), Color.Red);
                }

                if (controldead <= 740)
                {
                    string line9 = "O";
                    spriteBatch.DrawString(spriteloading, line9, new Vector2((windowWidth / 2) - 170, (windowHeight / 2) - 60), Color.Red);
                }

                if (controldead <= 610)
                {
                    string line10 = "U";
                    spriteBatch.DrawString(spriteloading, line10, new Vector2((windowWidth / 2) - 90, (windowHeight / 2) - 60), Color.Red);
                }

                if (controldead <= 480)
                {
                    string line11 = "A";
                    spriteBatch.DrawString(spriteloading, line11, new Vector2((windowWidth / 2) + 30, (windowHeight / 2) - 60), Color.Red);
                }

                if (controldead <= 350)
                {
                    string line12 = "R";
                    spriteBatch.DrawString(spriteloading, line12, new Vector2((windowWidth / 2) + 80, (windowHeight / 2) - 60), Color.Red);
                }

                if (controldead <= 220)
                {
                    string line13 = "E";
                    spriteBatch.DrawString(spriteloading, line13, new Vector2((windowWidth / 2) + 120, (windowHeight / 2) - 60), Color.Red);
                }

                if (controldead <= 90)
                {
                    string line14 = "D  E  A  D  ...";
                    spriteBatch.DrawString(spriteloading, line14, new Vector2((windowWidth / 2) - 160, (windowHeight / 2)), Color.Red);
                }

                // At 0 or below the state becomes LOBBY. The LOBBY block sits above this point, so
                // the lobby first appears next frame, while the layers after this block still draw
                // in this one.
                if (controldead <= 0)
                    currentGameState = GameState.LOBBY;


                spriteBatch.End();
            }



            // The first blood overlay is drawn in every state. Its alpha is mAlphaValue clamped to
            // 0–255 before the byte cast, so 300 becomes 255 and a negative value becomes 0
            // instead of falling outside the byte range.
            spriteBatch.Begin(SpriteBlendMode.Additive,SpriteSortMode.FrontToBack,SaveStateMode.SaveState);

          

            // With additive blending the texture only brightens what lies under it, scaled by
            // alpha, so at alpha 0 it leaves the frame unchanged.
            spriteBatch.Draw(sangretexture1, new Rectangle(0, 0, windowWidth, windowHeight), 
                new Color((byte)255, (byte)255, (byte)255, (byte)MathHelper.Clamp(mAlphaValue, 0, 255)));

        
            spriteBatch.End();

            

            // The second overlay repeats this with sangretexture2 and mAlphaValue34, so the two
            // fade independently and can add together.
            spriteBatch.Begin(SpriteBlendMode.Additive,SpriteSortMode.FrontToBack,SaveStateMode.SaveState);



            spriteBatch.Draw(sangretexture2, new Rectangle(0, 0, windowWidth, windowHeight),
                new Color((byte)255, (byte)255, (byte)255, (byte)MathHelper.Clamp(mAlphaValue34, 0, 255)));

          
            spriteBatch.End();



            #region Reminders



            // Reminder text appears only in the seven level states and is drawn additively over
            // the level, the HUD and the blood overlays.
            if (currentGameState == GameState.LEVEL00 || currentGameState == GameState.LEVEL01
                || currentGameState == GameState.LEVEL02 || currentGameState == GameState.LEVEL03
                || currentGameState == GameState.LEVEL04 || currentGameState == GameState.LEVEL05
                || currentGameState == GameState.LEVEL06)
            {

                 spriteBatch.Begin(SpriteBlendMode.Additive,SpriteSortMode.FrontToBack,SaveStateMode.SaveState);

                // GAME SAVED... takes its alpha from mAlphaValue13, and both squadron lines take
                // theirs from mAlphaValue29, so the two messages fade separately; the lobby and
                // pause blocks zero both fields.
                string reminda1 = "GAME SAVED...";
                spriteBatch.DrawString(Puntaje, reminda1, new Vector2((windowWidth / 2) - 60, (windowHeight / 2) - 50), new Color((byte)255, (byte)255, (byte)255, (byte)MathHelper.Clamp(mAlphaValue13, 0, 255)));
                // The first squadron line shares the GAME SAVED row at a different x, 200 rather
                // than 60 left of centre, so the two overlap whenever both alphas are above 0.
                string reminda2 = "look for your squadron";
                spriteBatch.DrawString(Puntaje, reminda2, new Vector2((windowWidth / 2) - 200, (windowHeight / 2) - 50), new Color((byte)255, (byte)255, (byte)255, (byte)MathHelper.Clamp(mAlphaValue29, 0, 255)));

                string reminda3 = "to finish the mission...";
                spriteBatch.DrawString(Puntaje, reminda3, new Vector2((windowWidth / 2) - 170, (windowHeight / 2)), new Color((byte)255, (byte)255, (byte)255, (byte)MathHelper.Clamp(mAlphaValue29, 0, 255)));



                

                spriteBatch.End();
            }
            #endregion

            #region Pausa

            // The pause overlay is skipped on the lobby and option menus and on the title screen
            // (START). Because it comes last, it can cover any other screen, including levels.
            if (controlpause9 == 200 && currentGameState != GameState.LOBBY
                && currentGameState != GameState.OPCION1 && currentGameState != GameState.START
                && currentGameState != GameState.OPCION2)
            {
                
                if(currentGameState != GameState.LOBBY)
                {
                    // The DarkGray clear wipes the level, HUD, overlays and reminders already
                    // drawn this frame, leaving only the pause text that follows.
                    GraphicsDevice.Clear(Color.DarkGray);
                }


                // Rumble is stopped for as long as the pause screen shows.
                controlvibration = 0;
                GamePad.SetVibration(usuarioconectado, 0f, 0f);

                // Zeroing the reminder alphas keeps those lines hidden on later frames; this
                // frame's reminders were already removed by the clear above.
                mAlphaValue10 = 0;
                mAlphaValue13 = 0;
                mAlphaValue29 = 0;



                // PAUSE... is drawn additively with alpha from mAlphaValue14, so it can fade in
                // and out like the reminder text.
                spriteBatch.Begin(SpriteBlendMode.Additive, SpriteSortMode.FrontToBack, SaveStateMode.SaveState);

                string text = "PAUSE...";
                spriteBatch.DrawString(Puntaje, text, new Vector2((windowWidth / 2) - 40, (windowHeight / 2) - 130), new Color((byte)255, (byte)255, (byte)255, (byte)MathHelper.Clamp(mAlphaValue14, 0, 255)));

                spriteBatch.End();




                // The pause menu follows the lobby's rule: mAlphaValue22 drives RESUME and
                // mAlphaValue23 drives EXIT GAME, 255 for red, 180 for gold, and any other value
                // hides the row.
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.FrontToBack, SaveStateMode.SaveState);

               
                if (mAlphaValue22 == 255)
                {
                    string line1 = "RESUME";
                    spriteBatch.DrawString(spritefontmenu, line1, new Vector2((windowWidth / 2) - 120, (windowHeight / 2) - 100), Color.Red);
                }

                if (mAlphaValue22 == 180)
                {
                    string line1 = "RESUME";
                    spriteBatch.DrawString(spritefontmenu, line1, new Vector2((windowWidth / 2) - 120, (windowHeight / 2) - 100), Color.Gold);
                }



                // EXIT GAME sits 50 pixels below RESUME, at the same 120-pixel left offset.
                if (mAlphaValue23 == 255)
                {
                    string line2 = "EXIT GAME";
                    spriteBatch.DrawString(spritefontmenu, line2, new Vector2((windowWidth / 2) - 120, (windowHeight / 2) - 50), Color.Red);
                }

                if (mAlphaValue23 == 180)
                {
                    string line2 = "EXIT GAME";
                    spriteBatch.DrawString(spritefontmenu, line2, new Vector2((windowWidth / 2) - 120, (windowHeight / 2) - 50), Color.Gold);
                }




                spriteBatch.End();
            }

            #endregion

        }

    }
}
