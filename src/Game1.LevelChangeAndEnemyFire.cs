/*
 * Runs part of a tank game's logic and draws its mission stats screen. Four enemy tanks share
 * parallel state: positions tankposition to tankposition3, energy counters Controlenergiaenemigo
 * to Controlenergiaenemigo3, firing angles angulodisparo1 to angulodisparo4, missile pools
 * missilesenemigos to missilesenemigos3 and hit tests TestCollisioncamera to TestCollisioncamera3.
 * TestCollision1 lowers a tank's counter, by an amount set by the difficulty, when a given object
 * comes near it. Cambiodenivel ends a level by switching the state to ESTADISTICAS, which
 * Estadisticas draws as a score screen. Updatemissilesenemigos spawns, moves and retires each
 * tank's missiles, and barra1.Valor <= 0 both ends a level and clears every live missile.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Combat_tanks
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /* Colisiones */
        private void TestCollision(GameObject missile)
        {
                        
        }

        /* Colisiones nivel0 */
        private void TestCollision1(GameObject enemymetrallatank1)
        {           

                // The four distance checks are independent, so an object within 400 units of
                // several tanks affects each of them in the same call, and the crash sound plays
                // once per matching tank. The test is strict, so a distance of exactly 400 does
                // nothing.
                if (Vector3.Distance(enemymetrallatank1.position, tankposition) < 400)
                {
                    choquetanqueenemigoinstancia.Play();

                    // Easy subtracts the most (6) and Hard the least (2). If the difficulty is
                    // none of the three, no energy is taken, but the sound and the AI toggle below
                    // still run.
                    if (currentdificultadjuego == Dificultadjuego.Easy)
                    {
                        Controlenergiaenemigo -= 6;
                    }
                    else if (currentdificultadjuego == Dificultadjuego.Normal)
                    {
                        Controlenergiaenemigo -= 4;
                    }
                    else if (currentdificultadjuego == Dificultadjuego.Hard)
                    {
                        Controlenergiaenemigo -= 2;
                    }
                    

                    // controltanqueai flips between 100 and 200, and any other value becomes 100.
                    // If the object is near two tanks in one call it flips twice: for example, 100
                    // goes to 200 and back to 100, leaving no net change.
                    controlai = 100;
                    if (controltanqueai == 100)
                    {
                        controltanqueai = 200;
                    }
                    else
                    {
                         controltanqueai = 100;
                    }
                                       
                }

                // Same rule as above, applied to the tank at tankposition1 and its counter
                // Controlenergiaenemigo1.
                if (Vector3.Distance(enemymetrallatank1.position,tankposition1) < 400)
                {
                    choquetanqueenemigoinstancia.Play();

                    if (currentdificultadjuego == Dificultadjuego.Easy)
                    {
                        Controlenergiaenemigo1 -= 6;
                    }
                    else if (currentdificultadjuego == Dificultadjuego.Normal)
                    {
                        Controlenergiaenemigo1 -= 4;
                    }
                    else if (currentdificultadjuego == Dificultadjuego.Hard)
                    {
                        Controlenergiaenemigo1 -= 2;
                    }

                    controlai = 100;
                    if (controltanqueai == 100)
                    {
                        controltanqueai = 200;
                    }
                    else
                    {
                        controltanqueai = 100;
                    }

                }

                // Same rule for the tank at tankposition2, lowering Controlenergiaenemigo2.
                if (Vector3.Distance(enemymetrallatank1.position, tankposition2) < 400)
                {
                    choquetanqueenemigoinstancia.Play();


                    if (currentdificultadjuego == Dificultadjuego.Easy)
                    {
                        Controlenergiaenemigo2 -= 6;
                    }
                    else if (currentdificultadjuego == Dificultadjuego.Normal)
                    {
                        Controlenergiaenemigo2 -= 4;
                    }
                    else if (currentdificultadjuego == Dificultadjuego.Hard)
                    {
                        Controlenergiaenemigo2 -= 2;
                    }

                    controlai = 100;
                    if (controltanqueai == 100)
                    {
                        controltanqueai = 200;
                    }
                    else
                    {
                        controltanqueai = 100;
                    }

                }

                // Same rule for the tank at tankposition3, lowering Controlenergiaenemigo3.
                if (Vector3.Distance(enemymetrallatank1.position, tankposition3) < 400)
                {
                    choquetanqueenemigoinstancia.Play();

                    if (currentdificultadjuego == Dificultadjuego.Easy)
                    {
                        Controlenergiaenemigo3 -= 6;
                    }
                    else if (currentdificultadjuego == Dificultadjuego.Normal)
                    {
                        Controlenergiaenemigo3 -= 4;
                    }
                    else if (currentdificultadjuego == Dificultadjuego.Hard)
                    {
                        Controlenergiaenemigo3 -= 2;
                    }

                    controlai = 100;
                    if (controltanqueai == 100)
                    {
                        controltanqueai = 200;
                    }
                    else
                    {
                        controltanqueai = 100;
                    }
                }                 
                       
        }


        /* Control de los niveles */
        private void Cambiodenivel()
        {           
         
         
            // A level is finished only when three things hold at once: the camera is within 1000
            // units of that level's exit point, the state is that level, and barra1.Valor has
            // fallen to zero or below. Each branch moves the state to ESTADISTICAS and requires a
            // different level state, so at most one branch can fire per call.
            if ((Vector3.Distance(camera.Position, nivel1position) < 1000) && (currentGameState == GameState.LEVEL00) && (barra1.Valor <= 0))
            {
                // Savemission stores 0, 1 and 2 for the first three levels; the branches for
                // LEVEL03 through LEVEL06 all store 3.
                Savemission = 0;
                controlvibration = 0;
                // Rumble is stopped explicitly so the controller does not keep vibrating on the
                // stats screen; controlvibration is zeroed along with it.
                GamePad.SetVibration(usuarioconectado, 0.0f, 0.0f);
                currentGameState = GameState.ESTADISTICAS;
                // Moves the player tank far down the Z axis, away from the level area.
                tankposition = new Vector3(0, 0, -25000);
                mAlphaValue29 = 0;
                // controllevel records which level ended, in steps of 100: LEVEL00 gives 100,
                // LEVEL01 gives 200, and so on up to 700 for LEVEL06.
                controllevel = 100;
                camera.controleje = 200;
                controlmusica = 100;

                
                // Releases this level's resource as the game leaves it; nothing in this method
                // creates it again.
                level00.Dispose();

                // Stops the listed effect, radar, ambient and level tracks so none carries over
                // into the stats screen. The finished level's own track appears in the list as
                // well.
                nivel00soundinstance.Stop();
                // Clearing firecontrol on every level exit means firing starts disabled in
                // whatever comes next.
                firecontrol = false;
                soundefectoinstancia4.Stop();
                radarspaninstance.Stop();
                soundefectoinstancia3.Stop();
                nivel00soundinstance.Stop();
                nivel01soundinstance.Stop();
                nivel02soundinstance.Stop();
                nivel03soundinstance.Stop();
                nivel07soundinstance.Stop();
                sonidoambienteinstancia1.Stop();
                sonidoambienteinstancia2.Stop();
                tankreadinstance1.Stop();
            }

            // LEVEL01 version: exit point nivel2position, Savemission 1, controllevel 200.
            if ((Vector3.Distance(camera.Position, nivel2position) < 1000) && (currentGameState == GameState.LEVEL01) && (barra1.Valor <= 0))
            {
                Savemission = 1;
                controlvibration = 0;
                GamePad.SetVibration(usuarioconectado, 0.0f, 0.0f);
                currentGameState = GameState.ESTADISTICAS;
                tankposition = new Vector3(0, 0, -25000);
                mAlphaValue29 = 0;
                controllevel = 200;
                camera.controleje = 200;
                controlmusica = 100;

                nivel01soundinstance.Stop();

                level01.Dispose();

                firecontrol = false;
                soundefectoinstancia4.Stop();
                radarspaninstance.Stop();
                soundefectoinstancia3.Stop();
                nivel00soundinstance.Stop();
                nivel01soundinstance.Stop();
                nivel02soundinstance.Stop();
                nivel03soundinstance.Stop();
                nivel07soundinstance.Stop();
                sonidoambienteinstancia1.Stop();
                sonidoambienteinstancia2.Stop();
                tankreadinstance1.Stop();
            }
           
            // This branch follows the same pattern for level 2 and sets controllevel to 300.
            if ((Vector3.Distance(camera.Position, nivel3position) < 1000) && (currentGameState == GameState.LEVEL02) && (barra1.Valor <= 0))
            {
                Savemission = 2;
                controlvibration = 0;
                GamePad.SetVibration(usuarioconectado, 0.0f, 0.0f);
                currentGameState = GameState.ESTADISTICAS;
                tankposition = new Vector3(0, 0, -25000);
                mAlphaValue29 = 0;
                controllevel = 300;
                camera.controleje = 200;
                controlmusica = 100;

                nivel02soundinstance.Stop();

                level02.Dispose();

                firecontrol = false;
                soundefectoinstancia4.Stop();
                radarspaninstance.Stop();
                soundefectoinstancia3.Stop();
                nivel00soundinstance.Stop();
                nivel01soundinstance.Stop();
                nivel02soundinstance.Stop();
                nivel03soundinstance.Stop();
                nivel07soundinstance.Stop();
                sonidoambienteinstancia1.Stop();
                sonidoambienteinstancia2.Stop();
                tankreadinstance1.Stop();
            }

            // LEVEL03 version: exit point nivel4position, controllevel 400.
            if ((Vector3.Distance(camera.Position, nivel4position) < 1000) && (currentGameState == GameState.LEVEL03) && (barra1.Valor <= 0))
            {
                Savemission = 3;
                controlvibration = 0;
                GamePad.SetVibration(usuarioconectado, 0.0f, 0.0f);
                currentGameState = GameState.ESTADISTICAS;
                tankposition = new Vector3(0, 0, -25000);
                mAlphaValue29 = 0;
                controllevel = 400;
                camera.controleje = 200;
                controlmusica = 100;

               
                firecontrol = false;

                nivel03soundinstance.Stop();

                level03.Dispose();

                soundefectoinstancia4.Stop();
                radarspaninstance.Stop();
                soundefectoinstancia3.Stop();
                nivel00soundinstance.Stop();
                nivel01soundinstance.Stop();
                nivel02soundinstance.Stop();
                nivel03soundinstance.Stop();
                nivel07soundinstance.Stop();
                sonidoambienteinstancia1.Stop();
                sonidoambienteinstancia2.Stop();
                tankreadinstance1.Stop();
            }

            // LEVEL04 version: exit point nivel5position, controllevel 500. It also stops
            // nivel04soundinstance, which the earlier branches leave running.
            if ((Vector3.Distance(camera.Position, nivel5position) < 1000) && (currentGameState == GameState.LEVEL04) && (barra1.Valor <= 0))
            {
                Savemission = 3;
                controlvibration = 0;
                GamePad.SetVibration(usuarioconectado, 0.0f, 0.0f);
                currentGameState = GameState.ESTADISTICAS;
                tankposition = new Vector3(0, 0, -25000);
                mAlphaValue29 = 0;
                controllevel = 500;
                camera.controleje = 200;
               
                firecontrol = false;
                controlmusica = 100;

                nivel04soundinstance.Stop();

                level04.Dispose();

                soundefectoinstancia4.Stop();
                radarspaninstance.Stop();
                soundefectoinstancia3.Stop();
                nivel00soundinstance.Stop();
                nivel01soundinstance.Stop();
                nivel02soundinstance.Stop();
                nivel03soundinstance.Stop();
                nivel07soundinstance.Stop();
                sonidoambienteinstancia1.Stop();
                sonidoambienteinstancia2.Stop();
                tankreadinstance1.Stop();
            }

            // LEVEL05 version: exit point nivel6position, controllevel 600. Unlike the earlier
            // branches, it does not stop soundefectoinstancia4, and it adds nivel04 and nivel05 to
            // the stop list.
            if ((Vector3.Distance(camera.Position, nivel6position) < 1000) && (currentGameState == GameState.LEVEL05) && (barra1.Valor <= 0))
            {
                Savemission = 3;
                controlvibration = 0;
                GamePad.SetVibration(usuarioconectado, 0.0f, 0.0f);
                currentGameState = GameState.ESTADISTICAS;
                tankposition = new Vector3(0, 0, -25000);
                mAlphaValue29 = 0;
                controllevel = 600;
                camera.controleje = 200;
                
                firecontrol = false;
                controlmusica = 100;

                nivel05soundinstance.Stop();

                level05.Dispose();

                radarspaninstance.Stop();
                soundefectoinstancia3.Stop();
                nivel00soundinstance.Stop();
                nivel01soundinstance.Stop();
                nivel02soundinstance.Stop();
                nivel03soundinstance.Stop();
                nivel04soundinstance.Stop();
                nivel05soundinstance.Stop();
                nivel07soundinstance.Stop();
                sonidoambienteinstancia1.Stop();
                sonidoambienteinstancia2.Stop();
                tankreadinstance1.Stop();
            }

            // LEVEL06 has no exit-point distance check, so it finishes as soon as barra1.Valor
            // reaches zero or below while in that state.
            if ((currentGameState == GameState.LEVEL06) && (barra1.Valor <= 0))
            {
                Savemission = 3;
                controlvibration = 0;
                GamePad.SetVibration(usuarioconectado, 0.0f, 0.0f);
                currentGameState = GameState.ESTADISTICAS;
                tankposition = new Vector3(0, 0, -25000);
                mAlphaValue29 = 0;
                controllevel = 700;
                camera.controleje = 200;
                // Only this branch sets niveljugado and resets currentcontrolniveles to Cero.
                niveljugado = 1;
                firecontrol = false;
                controlmusica = 100;
                currentcontrolniveles = controlniveles.Cero;

                nivel06soundinstance.Stop();

                level06.Dispose();

                // Both bounds rise by the same 25, so the range moves up without getting wider:
                // for example, 50..100 becomes 75..125. This happens each time the branch runs.
                powerdisparomissilesmin = powerdisparomissilesmin + 25;
                powerdisparomissilesmax = powerdisparomissilesmax + 25;
                radarspaninstance.Stop();
                soundefectoinstancia3.Stop();
                nivel00soundinstance.Stop();
                nivel01soundinstance.Stop();
                nivel02soundinstance.Stop();
                nivel03soundinstance.Stop();
                nivel04soundinstance.Stop();
                nivel05soundinstance.Stop();
                nivel07soundinstance.Stop();
                sonidoambienteinstancia1.Stop();
                sonidoambienteinstancia2.Stop();
                tankreadinstance1.Stop();
            }

        }

        /*Estadisticas*/
        private void Estadisticas()
        {
            // The screen is cleared to black first, so any area the background does not cover
            // stays black.
            GraphicsDevice.Clear(Color.Black);

            // The background is drawn in its own batch, stretched to windowWidth by windowHeight,
            // before the text batch begins.
            spriteBatch.Begin(SpriteBlendMode.AlphaBlend,
                         SpriteSortMode.FrontToBack,
                         SaveStateMode.SaveState
                     );

            spriteBatch.Draw(background, new Rectangle(0, 0, windowWidth, windowHeight), Color.White);
            spriteBatch.End();

            spriteBatch.Begin(SpriteBlendMode.AlphaBlend,
                          SpriteSortMode.FrontToBack,
                          SaveStateMode.SaveState
                      );
                      
            string title = "MISSION STATS";
            // Positions are fixed offsets from the window centre. In a 1280x720 window the title
            // starts at (470, 210) and the score line below at (530, 420).
            spriteBatch.DrawString(Estadisticas1, title, new Vector2((windowWidth / 2) - 170, (windowHeight / 2) - 150), Color.White);

            string functionTitle = "Score: " + score;
            // The score is turned into text by string concatenation each time the method runs.
            spriteBatch.DrawString(Estadisticas2, functionTitle, new Vector2((windowWidth / 2) - 110 , (windowHeight /2) + 60 ), Color.White);

            spriteBatch.End();
        }

        /* Movimiento y disparo de los misiles de los tanques FIJOS ENEMIGOS */
        private void Updatemissilesenemigos()
        {
            
            // Each tank's pool is handled in two passes. The first pass revives the first dead
            // missile it finds and then breaks, so a tank fires at most one new missile per call.
            // Live missiles after that dead one get no particle this call. The second pass moves
            // and retires every live missile.
            foreach (GameObject missile in missilesenemigos)
            {
                if (missile.alive == false)
                {
                    // A new missile starts at the tank's X and Z, at height 100. It
                    // faces the firing angle plus pi, which is the reverse direction.
                    missile.velocity = GetMissileMuzzleVelocityA();
                    // The spawn height is fixed at 100 whatever the tank's own Y is.
                    missile.position = new Vector3(tankposition.X, 100f, tankposition.Z);
                    missile.rotation = new Vector3(angulodisparo1 + (float)Math.PI, 0, 0);
                    missile.alive = true;
                    break;
                }
                else
                {
                    // If the camera is more than 15000 units from the tank, live missiles met
                    // before the first dead slot are retired and parked at Y -100. A dead slot is
                    // still revived at the tank, and the second pass then retires it if it is also
                    // more than 15000 from the camera.
                    if (Vector3.Distance(camera.Position, tankposition) > 15000)
                    {
                        missile.alive = false;
                        missile.position = new Vector3(0, -100, 0);
                       
                    }

                    // The particle is added at the missile's current position with zero velocity,
                    // leaving a trail point that does not move.
                    if (missile.alive == true)
                        firemissileparticles.AddParticle(missile.position, Vector3.Zero);
                }
            }

            foreach (GameObject missile in missilesenemigos)
            {
                if (missile.alive == true)
                {
                    // Velocity is a fixed step per call, not scaled by elapsed time. A missile
                    // spawned in the first pass therefore also moves once in this same call.
                    missile.position += missile.velocity;

                    // A missile is retired in three cases: it is too far from the camera,
                    // tiempobombardeo.Seconds is at or below 3, or barra1.Valor has reached zero.
                    // The last case clears every live missile once the level-ending condition on
                    // barra1 is met.
                    if ((Vector3.Distance(camera.Position, missile.position) > 15000) || tiempobombardeo.Seconds <= 3 || barra1.Valor <= 0)
                    {
                        missile.alive = false;
                        missile.position = new Vector3(0, -100, 0);
                        // The cannon sound is stopped whenever any missile from any of the four
                        // pools is retired.
                        cañontanqueinstance.Stop();
                    }
                    else
                    {
                        // The hit test runs after the move, so it uses the missile's new position.
                        // Missiles retired on this call are never tested.
                        TestCollisioncamera(missile);
                    }
                }
            }

            // Tank 1's pool: it fires from tankposition1 along angulodisparo2 and uses
            // GetMissileMuzzleVelocityB.
            foreach (GameObject missile in missilesenemigos1)
            {
                if (missile.alive == false)
                {
                    missile.velocity = GetMissileMuzzleVelocityB();
                    missile.position = new Vector3(tankposition1.X, 100f, tankposition1.Z);
                    missile.rotation = new Vector3(angulodisparo2 + (float)Math.PI, 0, 0);
                    missile.alive = true;
                    break;
                }
                else
                {
                    if (Vector3.Distance(camera.Position, tankposition1) > 15000)
                    {
                        // Here the missile is not parked at Y -100, but the second pass skips dead
                        // missiles and the next spawn overwrites the position.
                        missile.alive = false;
                    }

                    if (missile.alive == true)
                        firemissileparticles.AddParticle(missile.position, Vector3.Zero);
                }
            }

            foreach (GameObject missile in missilesenemigos1)
            {
                if (missile.alive == true)
                {
                    missile.position += missile.velocity;

                    if ((Vector3.Distance(camera.Position, missile.position) > 15000) || tiempobombardeo.Seconds <= 3 || barra1.Valor <= 0)
                    {
                        missile.alive = false;
                        missile.position = new Vector3(0, -100, 0);
                        cañontanqueinstance.Stop();
                    }
                    else
                    {
                       // Hits from tank 1's missiles go through TestCollisioncamera1.
                       TestCollisioncamera1(missile);
                    }
                }
            }

            // Tank 2's pool: it fires from tankposition2 along angulodisparo3 and uses
            // GetMissileMuzzleVelocityC.
            foreach (GameObject missile in missilesenemigos2)
            {
                if (missile.alive == false)
                {
                    missile.velocity = GetMissileMuzzleVelocityC();
                    missile.position = new Vector3(tankposition2.X, 100f, tankposition2.Z);
                    missile.rotation = new Vector3(angulodisparo3 + (float)Math.PI, 0, 0);
                    missile.alive = true;
                    break;
                }
                else
                {
                    if (Vector3.Distance(camera.Position, tankposition2) > 15000)
                    {
                        missile.alive = false;
                       
                    }

                    if (missile.alive == true)
                        firemissileparticles.AddParticle(missile.position, Vector3.Zero);
                }
            }

            foreach (GameObject missile in missilesenemigos2)
            {
                if (missile.alive == true)
                {
                    missile.position += missile.velocity;

                    if ((Vector3.Distance(camera.Position, missile.position) > 15000) || tiempobombardeo.Seconds <= 3 || barra1.Valor <= 0)
                    {
                        missile.alive = false;
                        missile.position = new Vector3(0, -100, 0);
                        cañontanqueinstance.Stop();
                    }
                    else
                    {
                        // Hits from tank 2's missiles go through TestCollisioncamera2.
                        TestCollisioncamera2(missile);
                    }
                }
            }

            // Tank 3's pool: it fires from tankposition3 along angulodisparo4 and uses
            // GetMissileMuzzleVelocityD.
            foreach (GameObject missile in missilesenemigos3)
            {
                if (missile.alive == false)
                {
                    missile.velocity = GetMissileMuzzleVelocityD();
                    missile.position = new Vector3(tankposition3.X, 100f, tankposition3.Z);
                    missile.rotation = new Vector3(angulodisparo4 + (float)Math.PI, 0, 0);
                    missile.alive = true;
                    break;
                }
                else
                {
                    if (Vector3.Distance(camera.Position, tankposition3) > 15000)
                    {
                        missile.alive = false;
                    }

                    if (missile.alive == true)
                        firemissileparticles.AddParticle(missile.position, Vector3.Zero);
                }
            }

            foreach (GameObject missile in missilesenemigos3)
            {
                if (missile.alive == true)
                {
                    missile.position += missile.velocity;

                    if ((Vector3.Distance(camera.Position, missile.position) > 15000) || tiempobombardeo.Seconds <= 3 || barra1.Valor <= 0)
                    {
                        missile.alive = false;
                        missile.position = new Vector3(0, -100, 0);
                        cañontanqueinstance.Stop();
                    }
                    else
                    {
                       // Hits from tank 3's missiles go through TestCollisioncamera3.
                       TestCollisioncamera3(missile);
                    }
                }
            }
        }
    }
}
