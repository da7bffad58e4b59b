/*
 * Moves the selected entry of the lobby and OPCION1 menus in response to gamepad D-pad or left
 * thumbstick input, and starts ambient sounds and level music for the current game state. Menu
 * selection is held entirely in alpha fields: the selected entry sits at 255 and the others at
 * 180, so a move raises one field to 255 and drops the previous one to 180. PRESIONABAJO and
 * PRESIONARRIBA are repeat delays that Updatemenuinput counts back toward 50 on each call, so it
 * must be called repeatedly before input is accepted again. Controlsonidos reads currentGameState,
 * controlpause9 and controlmusica and only ever calls Play, never Stop or Pause.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
#endregion

namespace Combat_tanks
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        #region Updatemenuinput Method
        /// <summary>
        /// This method is used to move the selected entry
        /// of the lobby and option menus with the gamepad.
        /// </summary>
        private void Updatemenuinput()
        {
            // Delay for downward moves. A move sets it to 100, and each call subtracts 3 until it
            // drops to 50 or below, where it is pinned at 50. From 100 it reads 52 after 16 calls,
            // 49 after 17 and 50 after 18, so the next downward move can come 18 calls later;
            // input is read only while it equals exactly 50.
            if (PRESIONABAJO >= 51) PRESIONABAJO -= 3; else if (PRESIONABAJO <= 50) PRESIONABAJO = 50;
            // Same countdown for upward moves, kept separate so the up and down delays run
            // independently.
            if (PRESIONARRIBA >= 51) PRESIONARRIBA -= 3; else if (PRESIONARRIBA <= 50) PRESIONARRIBA = 50;

            // Pads 0 to 3 are tested for the D-pad, but the thumbstick test always reads
            // usuarioconectado, so a tilted stick matches on the first pass, i = 0.
            for (int i = 0; i <= 3; i++)
            {
                if (currentGameState == GameState.LOBBY && PRESIONABAJO == 50)
                {
                    // Downward order is 15, 16, 18, 33, 32, then back to 15; each step dims the
                    // old entry and restarts the delay.
                    if ((GamePad.GetState((PlayerIndex)i).DPad.Down == ButtonState.Pressed) || (GamePad.GetState(usuarioconectado).ThumbSticks.Left.Y < 0f))
                    {
                        // With no lobby entry selected, the first press selects 15, but only if
                        // device reports connected. Otherwise no branch matches, nothing moves,
                        // and the delay is not restarted.
                        if ((mAlphaValue15 == 180) && (mAlphaValue16 == 180) && (this.mAlphaValue33 == 180) && (this.mAlphaValue18 == 180) && (this.mAlphaValue32 == 180) && device.IsConnected)
                        {
                            this.mAlphaValue15 = 255;
                            PRESIONABAJO = 100;
                        }
                        else if (mAlphaValue15 == 255)
                        {
                            this.mAlphaValue16 = 255;
                            this.mAlphaValue15 = 180;
                            PRESIONABAJO = 100;
                        }
                        else if (this.mAlphaValue16 == 255)
                        {
                            this.mAlphaValue18 = 255;
                            this.mAlphaValue16 = 180;
                            PRESIONABAJO = 100;
                        }
                        else if (this.mAlphaValue18 == 255)
                        {
                            this.mAlphaValue33 = 255;
                            this.mAlphaValue18 = 180;
                            PRESIONABAJO = 100;
                        }
                        else if (this.mAlphaValue33 == 255)
                        {
                            this.mAlphaValue32 = 255;
                            this.mAlphaValue33 = 180;
                            PRESIONABAJO = 100;
                        }
                        else if (this.mAlphaValue32 == 255)
                        {
                            // The bottom entry, 32, wraps to the top entry, 15.
                            mAlphaValue15 = 255;
                            this.mAlphaValue32 = 180;
                            PRESIONABAJO = 100;
                        }
                        // Reached whenever a pad passes the input test, whether or not an entry
                        // moved, so each call makes at most one move.
                        break;
                    }
                }
            }

            for (int i = 0; i <= 3; i++)
            {
                if (currentGameState == GameState.LOBBY && PRESIONARRIBA == 50)
                {
                    if ((GamePad.GetState((PlayerIndex)i).DPad.Up == ButtonState.Pressed) || (GamePad.GetState(usuarioconectado).ThumbSticks.Left.Y > 0f))
                    {
                        // Upward order is the reverse: 32, 33, 18, 16, 15, then wrapping from 15
                        // to 32. There is no branch for the case where nothing is selected, so
                        // pressing up with every entry at 180 changes nothing and leaves the delay
                        // at 50.
                        if (this.mAlphaValue32 == 255)
                        {
                            this.mAlphaValue33 = 255;
                            this.mAlphaValue32 = 180;
                            PRESIONARRIBA = 100;
                        }
                        else if (this.mAlphaValue33 == 255)
                        {
                            this.mAlphaValue18 = 255;
                            this.mAlphaValue33 = 180;
                            PRESIONARRIBA = 100;
                        }
                        else if (this.mAlphaValue18 == 255)
                        {
                            this.mAlphaValue16 = 255;
                            this.mAlphaValue18 = 180;
                            PRESIONARRIBA = 100;
                        }
                        else if (this.mAlphaValue16 == 255)
                        {
                            this.mAlphaValue15 = 255;
                            this.mAlphaValue16 = 180;
                            PRESIONARRIBA = 100;
                        }
                        else if (this.mAlphaValue15 == 255)
                        {
                            // The top entry, 15, wraps to the bottom entry, 32.
                            this.mAlphaValue32 = 255;
                            this.mAlphaValue15 = 180;
                            PRESIONARRIBA = 100;
                        }
                        break;
                    }
                }
            }

            for (int i = 0; i <= 3; i++)
            {
                if (currentGameState == GameState.OPCION1 && PRESIONABAJO == 50)
                {
                    if ((GamePad.GetState((PlayerIndex)i).DPad.Down == ButtonState.Pressed) || (GamePad.GetState(usuarioconectado).ThumbSticks.Left.Y < 0f))
                    {
                        // The option menu has three entries, 19, 20 and 21. With none selected,
                        // the first down press picks 19 without any device check; after that the
                        // order is 19, 20, 21, then back to 19.
                        if ((this.mAlphaValue19 == 180) && (this.mAlphaValue20 == 180) && (this.mAlphaValue21 == 180))
                        {
                            this.mAlphaValue19 = 255;
                            // Option menu moves also clear key_Down_press; the lobby branches
                            // never touch it.
                            key_Down_press = false;
                            PRESIONABAJO = 100;
                        }
                        else if (this.mAlphaValue19 == 255)
                        {
                            this.mAlphaValue20 = 255;
                            this.mAlphaValue19 = 180;
                            key_Down_press = false;
                            PRESIONABAJO = 100; 
                        }
                        else if (this.mAlphaValue20 == 255)
                        {
                            this.mAlphaValue21 = 255;
                            this.mAlphaValue20 = 180;
                            key_Down_press = false;
                            PRESIONABAJO = 100; 
                        }
                        else if (this.mAlphaValue21 == 255)
                        {
                            this.mAlphaValue19 = 255;
                            this.mAlphaValue21 = 180;
                            key_Down_press = false;
                            PRESIONABAJO = 100;
                        }
                        break;
                    }
                }
            }

            for (int i = 0; i <= 3; i++)
            {
                // Upward order is 19 to 21, 21 to 20 and 20 to 19. As in the lobby, pressing up
                // does nothing when no entry is selected.
                if (currentGameState == GameState.OPCION1 && PRESIONARRIBA == 50)
                {
                    if ((GamePad.GetState((PlayerIndex)i).DPad.Up == ButtonState.Pressed) || (GamePad.GetState(usuarioconectado).ThumbSticks.Left.Y > 0f))
                    {
                        if (this.mAlphaValue19 == 255)
                        {
                            this.mAlphaValue21 = 255;
                            this.mAlphaValue19 = 180;
                            // Upward moves clear key_Up_press rather than key_Down_press.
                            key_Up_press = false;
                            PRESIONARRIBA = 100;
                        }
                        else if (this.mAlphaValue20 == 255)
                        {
                            this.mAlphaValue19 = 255;
                            this.mAlphaValue20 = 180;
                            key_Up_press = false;
                            PRESIONARRIBA = 100;
                        }
                        else if (this.mAlphaValue21 == 255)
                        {
                            this.mAlphaValue20 = 255;
                            this.mAlphaValue21 = 180;
                            key_Up_press = false;
                            PRESIONARRIBA = 100;
                        }
                        break;
                    }
                }
            }
        }
        #endregion

        #region Controlsonidos Method
        /// <summary>
        /// This method is used to control the sounds of our game
        /// </summary>
        private void Controlsonidos()
        {
            // This controls the ambient sound of levels 00 to 04
            if ((sonidoambienteinstancia1.State == SoundState.Stopped) && controlpause9 == 100 && 
                (currentGameState == GameState.LEVEL00 || currentGameState == GameState.LEVEL01 || currentGameState == GameState.LEVEL02
                || currentGameState == GameState.LEVEL03 || currentGameState == GameState.LEVEL04))
            {
                // Because the instance is restarted only when its state is Stopped, the ambient
                // track loops: once it ends, the next call made while controlpause9 is 100 plays
                // it again. A paused instance is not restarted here.
                sonidoambienteinstancia1.Play();
            }

            // This controls the ambient sound of levels 04 to 08
            if ((sonidoambienteinstancia2.State == SoundState.Stopped) && controlpause9 == 100 &&
                (currentGameState == GameState.LEVEL04 || currentGameState == GameState.LEVEL05 || currentGameState == GameState.LEVEL06
                || currentGameState == GameState.LEVEL07 || currentGameState == GameState.LEVEL08))
            {
                // LEVEL04 appears in both state lists, so on that level both ambient instances are
                // checked and restarted independently.
                sonidoambienteinstancia2.Play();
            }

            // This if controls the music of level 00
            if (currentGameState == GameState.LEVEL00 && controlmusica == 200 && controlpause9 == 100)
            {
                // The music checks test only the game state and the two flags, not the instance's
                // SoundState, so Play is called on every call while controlmusica is 200 and
                // controlpause9 is 100; nothing in this method changes controlmusica.
                nivel00soundinstance.Play();
            }

            // This if controls the music of level 01
            if (currentGameState == GameState.LEVEL01 && controlmusica == 200 && controlpause9 == 100)
            {
                nivel01soundinstance.Play();
            }

            // This if controls the music of level 02
            if (currentGameState == GameState.LEVEL02 && controlmusica == 200 && controlpause9 == 100)
            {
                nivel02soundinstance.Play();
            }

            // This if controls the music of level 03
            if (currentGameState == GameState.LEVEL03 && controlmusica == 200 && controlpause9 == 100)
            {
                nivel03soundinstance.Play();
            }

            // This if controls the music of level 04
            if (currentGameState == GameState.LEVEL04 && controlmusica == 200 && controlpause9 == 100)
            {
                // From LEVEL04 on, the instance played does not carry the level's own number:
                // LEVEL04 uses nivel07, LEVEL05 uses nivel04 and LEVEL06 uses nivel05.
                nivel07soundinstance.Play();
            }

            // This if controls the music of level 05
            if (currentGameState == GameState.LEVEL05 && controlmusica == 200 && controlpause9 == 100)
            {
                nivel04soundinstance.Play();
            }

            // This if controls the music of level 06
            if (currentGameState == GameState.LEVEL06 && controlmusica == 200 && controlpause9 == 100)
            {
                // LEVEL07 and LEVEL08 get ambient sound from the second instance, but this method
                // has no music branch for them.
                nivel05soundinstance.Play();
            }
        }
        #endregion
    }
}
