/*
 * Places health kits for each level, runs two waves of enemy ships with the bombs and missiles
 * they drop, draws one textured quad, turns turret yaw into shot velocities, and saves or loads a
 * fixed progress record through the Guide storage selector. The update methods work on shared
 * fields such as camera.Position, health, Score and controlkits, and judge pickups and hits by
 * distance to the camera. Ships of both waves respawn inside one shared box held in
 * shipMinPosition and shipMaxPosition. The flags limitesmissile1 and limitesmissile2 gate each
 * wave's missiles: a player hit clears a flag, and a ship being recycled sets it again. Saving and
 * loading are asynchronous: a public method opens the selector, and its callback touches the file
 * only when a connected device comes back.
 */
using System;
using System.Timers;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using System.IO;
using ProjectMercury;
using ProjectMercury.Renderers;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;



namespace Combat_tanks
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        static Vector2 RadarCenterPos = new Vector2(1050, 150);    



        /// <summary>
        /// Picks the kit position from the level and the pickup counter controlkits, then collects
        /// the kit when the camera is close. controlkits advances by 100 per pickup, so 100 selects
        /// a level's first spot, 200 its second, and so on. In most levels the last step is (0,
        /// -1000, 0), 1000 units below the plane the other spots lie on. Example: in LEVEL01 with
        /// controlkits at 100 the kit sits at (6016, 0, 419); once it is collected, controlkits
        /// becomes 200 and the next call moves it to (6166, 0, -4636). Only one level's chain can
        /// match, because currentGameState holds a single level.
        /// </summary>
        private void Controlkitsposicion()
        {
            if (currentGameState == GameState.LEVEL00 && controlkits == 100)
                kitsposicion = new Vector3(-5716, 0, -3708);
            else
                if (currentGameState == GameState.LEVEL00 && controlkits == 200)
                    kitsposicion = new Vector3(-2232, 0, -9324);
                else
                    if (currentGameState == GameState.LEVEL00 && controlkits == 300)
                        kitsposicion = new Vector3(0, -1000, 0);

            if (currentGameState == GameState.LEVEL01 && controlkits == 100 )
                kitsposicion = new Vector3(6016, 0, 419);
            else
                if (currentGameState == GameState.LEVEL01 && controlkits == 200)
                    kitsposicion = new Vector3(6166, 0, -4636);
                else
                    if (currentGameState == GameState.LEVEL01 && controlkits == 300)
                        kitsposicion = new Vector3(2723, 0, -8140);
                     else
                        if (currentGameState == GameState.LEVEL01 && controlkits == 400)
                             kitsposicion = new Vector3(0, -1000, 0);

            if (currentGameState == GameState.LEVEL02 && controlkits == 100 )
                kitsposicion = new Vector3(6294, 0, 2728);
            else
                if (currentGameState == GameState.LEVEL02 && controlkits == 200)
                    kitsposicion = new Vector3(805, 0, 5067);
                else
                    if (currentGameState == GameState.LEVEL02 && controlkits == 300)
                        kitsposicion = new Vector3(-70, 0, 13177);
                     else
                        if (currentGameState == GameState.LEVEL02 && controlkits == 400)
                            kitsposicion = new Vector3(0, -1000, 0);

            if (currentGameState == GameState.LEVEL03 && controlkits == 100 )
                kitsposicion = new Vector3(169, 0, -3019);
            else
                if (currentGameState == GameState.LEVEL03 && controlkits == 200)
                    kitsposicion = new Vector3(5773, 0, -2025);
                else
                    if (currentGameState == GameState.LEVEL03 && controlkits == 300)
                        kitsposicion = new Vector3(5541, 0, -6991);
                    else
                        if (currentGameState == GameState.LEVEL03 && controlkits == 400)
                            kitsposicion = new Vector3(-1160, 0, -6747);
                        else
                            if (currentGameState == GameState.LEVEL03 && controlkits == 500)
                                kitsposicion = new Vector3(677, 0, -10980);
                            else
                                if (currentGameState == GameState.LEVEL03 && controlkits == 600)
                                    kitsposicion = new Vector3(6358, 0, -11187);
                                else
                                    if (currentGameState == GameState.LEVEL03 && controlkits == 700)
                                        kitsposicion = new Vector3(0, -1000, 0);

            // LEVEL04 places its spots at Y = -20. Its third step, and LEVEL05's fourth, use >=
            // instead of ==, so after that pickup the position no longer changes as controlkits
            // keeps rising.
            if (currentGameState == GameState.LEVEL04 && controlkits == 100 )
                kitsposicion = new Vector3(4800, -20, -4500);
            else
                if (currentGameState == GameState.LEVEL04 && controlkits == 200)
                    kitsposicion = new Vector3(-2500, -20, -6922);
                else
                    if (currentGameState == GameState.LEVEL04 && controlkits >= 300)
                        kitsposicion = new Vector3(-245, -20, -12724);

            if (currentGameState == GameState.LEVEL05 && controlkits == 100)
                kitsposicion = new Vector3(4519, 0, -3334);
            else
                if (currentGameState == GameState.LEVEL05 && controlkits == 200)
                    kitsposicion = new Vector3(-6025, 0, -8160);
                else
                    if (currentGameState == GameState.LEVEL05 && controlkits == 300)
                        kitsposicion = new Vector3(-3291, 0, -12907);
                    else
                        if (currentGameState == GameState.LEVEL05 && controlkits >= 400)
                            kitsposicion = new Vector3(-2852, 0, -13834);

            if (currentGameState == GameState.LEVEL06 && controlkits == 100 )
                kitsposicion = new Vector3(-3501, 0, -10905);
            else
                if (currentGameState == GameState.LEVEL06 && controlkits == 200)
                    kitsposicion = new Vector3(4450, 0, -4270);
                else
                    if (currentGameState == GameState.LEVEL06 && controlkits == 300)
                        kitsposicion = new Vector3(6524, 0, -11148);
                    else
                        if (currentGameState == GameState.LEVEL06 && controlkits == 400)
                             kitsposicion = new Vector3(-751, 0, -20900);
                        else
                            if (currentGameState == GameState.LEVEL06 && controlkits == 500)
                                kitsposicion = new Vector3(0, -1000, 0);

            // LEVEL07 and LEVEL08 have only two spots. Once controlkits passes 200, neither branch
            // matches and kitsposicion keeps whatever value it had last.
            if (currentGameState == GameState.LEVEL07 && controlkits == 100)
                kitsposicion = new Vector3(-6034, 0, -1742);
            else
                if (currentGameState == GameState.LEVEL07 && controlkits == 200)
                    kitsposicion = new Vector3(-3698, 0, -8571);

            if (currentGameState == GameState.LEVEL08 && controlkits == 100)
                kitsposicion = new Vector3(-12796, 0, -1475);
            else
               if (currentGameState == GameState.LEVEL08 && controlkits == 200)
                    kitsposicion = new Vector3(105, 0, -14757);





            // The pickup radius is 250 units, measured in full 3D, so height counts as well. A
            // pickup sets health and armadura to 100 instead of adding to them, plays the sound
            // and advances the counter. The test runs on every call, so a kit whose position stays
            // put after pickup is collected again on each call while the camera remains within
            // range.
            if (Vector3.Distance(camera.Position, kitsposicion) < 250)
            {


                health = 100;
                armadura = 100;
                kitssonido.Play();
                controlkits = controlkits + 100;

            }
        }

        /// <summary>
        /// Completes the asynchronous message box opened when loading fails; the chosen button is
        /// not read.
        /// </summary>
        void confirmwarning(IAsyncResult result)
        {
            Guide.EndShowMessageBox(result);
        }

      

        /// <summary>
        /// Moves both ship waves, recycles ships that have passed the camera, and then updates the
        /// bombs and missiles each wave drops. A ship dies once it is more than 8000 units past the
        /// camera on the positive Z side. On the next call the else branch brings it back at a
        /// random point in the spawn box, with a random Z speed. The box fields are shared, so a
        /// ship respawns in whichever box either loop set last, in this call or an earlier one.
        /// </summary>
        private void UpdateEnemyShips()
        {
                   


            foreach (GameObject enemyShip in enemyShips)
            {
             


                
                if (enemyShip.alive == true)
                {

                    // Velocity is added once per call with no elapsed time, so speed is measured
                    // in units per update.
                    enemyShip.position += enemyShip.velocity;

                    // Example: with the camera at Z = 0, a ship at Z = 8001 gives 0 - 8001 =
                    // -8001, so it is recycled; ships still ahead of the camera give positive
                    // differences and keep flying.
                    if ((camera.Position.Z - enemyShip.position.Z) < -8000)
                    {
                        // The new box lies 30000 to 40000 units ahead of the camera along negative
                        // Z, 5000 units either side in X, at heights from 4000 to 12000. Setting
                        // limitesmissile1 here turns the first wave's missiles back on after a hit
                        // cleared the flag.
                        shipMinPosition = new Vector3(camera.Position.X - 5000, 4000, camera.Position.Z - 30000);
                        shipMaxPosition = new Vector3(camera.Position.X + 5000, 12000, camera.Position.Z - 40000);
                        enemyShip.alive = false;
                        limitesmissile1 = true;
                    }
                }
                else
                {
                    // Each coordinate is drawn separately between the box corners. The velocity
                    // has only a Z part, so ships fly in straight lines along Z.
                    enemyShip.alive = true;

                    enemyShip.position = new Vector3(
                        MathHelper.Lerp(shipMinPosition.X, shipMaxPosition.X,
                        (float)r.NextDouble()),
                        MathHelper.Lerp(shipMinPosition.Y, shipMaxPosition.Y,
                        (float)r.NextDouble()),
                        MathHelper.Lerp(shipMinPosition.Z, shipMaxPosition.Z,
                        (float)r.NextDouble()));


                    enemyShip.velocity = new Vector3(0, 0,
                        MathHelper.Lerp(shipMinVelocity, shipMaxVelocity,
                            (float)r.NextDouble()));
                }
                // These kill checks run after the respawn branch. While tiempobombardeo.Seconds is
                // 2 or less, or barra1.Valor is 0 or less, a ship revived above dies again in the
                // same pass, so no ship is left alive at the end of the call.
                if (tiempobombardeo.Seconds <= 2)
                    enemyShip.alive = false;

                // The warning sound plays while a ship is 8000 to 9000 units past the camera. A
                // recycled ship keeps its position until it respawns, so the sound can still play
                // on the call in which the ship was killed.
                if ((camera.Position.Z - enemyShip.position.Z) <= -8000 && (camera.Position.Z - enemyShip.position.Z) >= -9000)
                    soundefectoinstancia3.Play();


                 if (barra1.Valor <= 0) //control de bombardeo siempre que tengas liquido animico
                    enemyShip.alive = false;
                
             
            }


            // The second wave moves, dies and respawns under the same rules as the first, but its
            // recycle sets limitesmissile2.
            foreach (GameObject enemyShip1 in enemyShips1)
            {




                if (enemyShip1.alive == true)
                {

                    enemyShip1.position += enemyShip1.velocity;

                    if ((camera.Position.Z - enemyShip1.position.Z) < -8000)
                    {
                        // This group spawns closer than the first group, between 15000 and 20000
                        // units ahead of the camera.
                        shipMinPosition = new Vector3(camera.Position.X - 5000, 4000, camera.Position.Z - 15000);
                        shipMaxPosition = new Vector3(camera.Position.X + 5000, 12000, camera.Position.Z - 20000);
                        enemyShip1.alive = false;
                        limitesmissile2 = true;
                    }
                }
                else
                {
                    enemyShip1.alive = true;

                    enemyShip1.position = new Vector3(
                        MathHelper.Lerp(shipMinPosition.X, shipMaxPosition.X,
                        (float)r.NextDouble()),
                        MathHelper.Lerp(shipMinPosition.Y, shipMaxPosition.Y,
                        (float)r.NextDouble()),
                        MathHelper.Lerp(shipMinPosition.Z, shipMaxPosition.Z,
                        (float)r.NextDouble()));


                    enemyShip1.velocity = new Vector3(0, 0,
                        MathHelper.Lerp(shipMinVelocity, shipMaxVelocity,
                            (float)r.NextDouble()));
                }
                if (tiempobombardeo.Seconds <= 2)
                    enemyShip1.alive = false;

                if ((camera.Position.Z - enemyShip1.position.Z) <= -8000 && (camera.Position.Z - enemyShip1.position.Z) >= -9000)
                    soundefectoinstancia3.Play();


                if (barra1.Valor <= 0) //control de bombardeo siempre que tengas liquido animico
                    enemyShip1.alive = false;


            }





            // Update enemybombs
            foreach (GameObject shooter in enemyShips)
            {
                // For each ship of the first wave the whole bomb list is walked. Each live bomb is
                // therefore advanced once per ship per call, and falls faster the more ships the
                // list holds. A dead bomb respawns at the position of the ship in the current
                // outer pass. While health is below zero, every bomb takes the else branch and is
                // reset to the shooter on each pass instead of moving.
                foreach (GameObject enemybomb in enemybombShips)
                {

                    
                    if (enemybomb.alive == true && health >= 0)
                    {



                        enemybomb.position += enemybomb.velocity;
                        // A bomb that drops below height 20 explodes. The blast
                        // is placed at the bomb's X and Z, at height 100, and
                        // controlexplosion9 = 30 starts the explosion effect.
                        if (enemybomb.position.Y < 20f)
                        {
                            posicionexplosiones1 = new Vector3(enemybomb.position.X, 100f, enemybomb.position.Z);
                            controlexplosion9 = 30;
                            soundefectoinstancia4.Play();
                            enemybomb.alive = false;
                        }

                    }
                    else
                    {


                        

                        enemybomb.alive = true;
                       
                        // The bomb starts at the shooter's current position. Its falling speed is
                        // a random value between shipMinVelocity1 and shipMaxVelocity1, negated so
                        // it moves down.
                        enemybomb.position = new Vector3(shooter.position.X, shooter.position.Y, shooter.position.Z);

                         

                            enemybomb.velocity = new Vector3(0,
                            -MathHelper.Lerp(shipMinVelocity1, shipMaxVelocity1,
                        (float)r.NextDouble()), 0);

                        // The fixed quarter turn of yaw gives every bomb the same orientation.
                        enemybomb.rotation = new Vector3(0, MathHelper.PiOver2, 0);

                    }




                }


                // This hit and despawn pass also runs once per shooter. A live bomb within 800
                // units of the camera is a hit: the bomb dies, Score gains 100, and health loses
                // 5, 10 or 15 on Easy, Normal or Hard. The break leaves this inner loop, so at
                // most one bomb hit counts per shooter per call, and the bombs after it skip their
                // despawn checks in that pass.
                foreach (GameObject enemybomb in enemybombShips)
                {


                    if (enemybomb.alive == true)
                    {
                        if (Vector3.Distance(enemybomb.position, camera.Position) < 800)
                        {
                            if (currentdificultadjuego == Dificultadjuego.Easy)
                            {
                                enemybomb.alive = false; Score = Score + 100; health = health - 5;
                                controlhumo = 100; soundefectoinstancia4.Play(); break;

                            }
                            if (currentdificultadjuego == Dificultadjuego.Normal)
                            {
                                enemybomb.alive = false; Score = Score + 100; health = health - 10;
                                controlhumo = 100; soundefectoinstancia4.Play();
                                break;

                            }
                            if (currentdificultadjuego == Dificultadjuego.Hard)
                            {
                                enemybomb.alive = false; Score = Score + 100; health = health - 15;
                                controlhumo = 100; soundefectoinstancia4.Play();
                                break;

                            }
                        }
                        // A live bomb also dies while tiempobombardeo.Seconds is 2 or less, when
                        // it is more than 15000 units from the camera, or while barra1.Valor is 0
                        // or less.
                        if (tiempobombardeo.Seconds <= 2)
                            enemybomb.alive = false;

                        if (Vector3.Distance(camera.Position, enemybomb.position) > 15000)
                            enemybomb.alive = false;

                        if (barra1.Valor <= 0) //control de bombardeo siempre que tengas liquido animico
                            enemybomb.alive = false;

                    }
                }
            }

            // Update enemybombs
            foreach (GameObject shooter in enemyShips1)
            {
                // The second wave's bombs follow the same rules as the first wave's, walking
                // enemybombShips1 once for each ship in enemyShips1.
                foreach (GameObject enemybomb in enemybombShips1)
                {


                    if (enemybomb.alive == true && health >= 0)
                    {



                        enemybomb.position += enemybomb.velocity;
                        if (enemybomb.position.Y < 20f)
                        {
                            posicionexplosiones1 = new Vector3(enemybomb.position.X, 100f, enemybomb.position.Z);
                            controlexplosion9 = 30;
                            soundefectoinstancia4.Play();
                            enemybomb.alive = false;
                        }

                    }
                    else
                    {




                        enemybomb.alive = true;

                        enemybomb.position = new Vector3(shooter.position.X, shooter.position.Y, shooter.position.Z);



                        enemybomb.velocity = new Vector3(0,
                        -MathHelper.Lerp(shipMinVelocity1, shipMaxVelocity1,
                    (float)r.NextDouble()), 0);

                        enemybomb.rotation = new Vector3(0, MathHelper.PiOver2, 0);

                    }




                }


                foreach (GameObject enemybomb in enemybombShips1)
                {


                    if (enemybomb.alive == true)
                    {
                        if (Vector3.Distance(enemybomb.position, camera.Position) < 800)
                        {
                            if (currentdificultadjuego == Dificultadjuego.Easy)
                            {
                                enemybomb.alive = false; Score = Score + 100; health = health - 5;
                                controlhumo = 100; soundefectoinstancia4.Play(); break;

                            }
                            if (currentdificultadjuego == Dificultadjuego.Normal)
                            {
                                enemybomb.alive = false; Score = Score + 100; health = health - 10;
                                controlhumo = 100; soundefectoinstancia4.Play();
                                break;

                            }
                            if (currentdificultadjuego == Dificultadjuego.Hard)
                            {
                                enemybomb.alive = false; Score = Score + 100; health = health - 15;
                                controlhumo = 100; soundefectoinstancia4.Play();
                                break;

                            }
                        }
                        if (tiempobombardeo.Seconds <= 2)
                            enemybomb.alive = false;

                        if (Vector3.Distance(camera.Position, enemybomb.position) > 15000)
                            enemybomb.alive = false;

                        if (barra1.Valor <= 0) //control de bombardeo siempre que tengas liquido animico
                            enemybomb.alive = false;

                    }
                }
            }




            // Update enemymissiles
            foreach (GameObject shooter in enemyShips)
            {
                foreach (GameObject missile in enemymissilesShips)
                { 


                    // Missiles follow the same pattern as bombs. They are nested per shooter,
                    // respawn at the shooter, and explode below height 20.
                    if (missile.alive == true  && health>=0)
                    {
                      


                        missile.position += missile.velocity;


                        if (missile.position.Y <  20f )
                        {
                            posicionexplosiones1 = new Vector3(missile.position.X, 100f, missile.position.Z);
                            controlexplosion9 = 30;
                            soundefectoinstancia4.Play();
                            missile.alive = false;
                        }

                    }
                    else
                    {
                        

                        // A relaunched missile takes its velocity from GetMissileMuzzleVelocity2,
                        // and its rotation from angulodisparo5 and angulodisparoa, each offset by
                        // Pi. Relaunching happens even while limitesmissile1 is false; the check
                        // further down then kills the missile in the same call.
                        missile.position = new Vector3(shooter.position.X, shooter.position.Y, shooter.position.Z);
                        missile.velocity = GetMissileMuzzleVelocity2();
                        missile.rotation = new Vector3(angulodisparo5 - MathHelper.Pi, angulodisparoa + MathHelper.Pi, 0.0f);
                        missile.alive = true;
                    }




                }


                foreach (GameObject missile in enemymissilesShips)
                {


                    if (missile.alive == true)
                    {
                        // A missile within 800 units hits harder than a bomb, costing 25, 30 or 40
                        // health by difficulty, and it clears limitesmissile1. From then on the
                        // check below kills each missile of this wave as it is checked. This lasts
                        // until a first-wave ship is recycled past the camera and sets the flag
                        // again.
                        if (Vector3.Distance(missile.position, camera.Position) < 800)
                        {
                            if (currentdificultadjuego == Dificultadjuego.Easy)
                            {
                                missile.alive = false; Score = Score + 100; health = health - 25;
                                controlhumo = 100; colisioninstancia.Play(); limitesmissile1 = false; break;

                            }
                            if (currentdificultadjuego == Dificultadjuego.Normal)
                            {
                                missile.alive = false; Score = Score + 100; health = health - 30;
                                controlhumo = 100;  colisioninstancia.Play(); limitesmissile1 = false; break;

                            }
                            if (currentdificultadjuego == Dificultadjuego.Hard)
                            {
                                missile.alive = false; Score = Score + 100; health = health - 40;
                                controlhumo = 100;  colisioninstancia.Play(); limitesmissile1 = false; break;

                            }
                        }
                        if (tiempobombardeo.Seconds <= 2)
                            missile.alive = false;


                        if (barra1.Valor <= 0) //control de bombardeo siempre que tengas liquido animico
                            missile.alive = false;



                        // Trail particles are added only once the missile is at least 200 units
                        // from the current shooter. The test runs once per shooter, so one missile
                        // can add several particles in a single call. The radar sound plays while
                        // the missile is 10000 to 12000 units from the camera and barra1.Valor is
                        // at least 10.
                        if (Vector3.Distance(shooter.position, missile.position) >= 200)
                        {

                            firemissileparticles.AddParticle(missile.position, Vector3.Zero);

                        }

                        if (Vector3.Distance(camera.Position, missile.position) <= 12000 && (Vector3.Distance(camera.Position, missile.position) >= 10000) && barra1.Valor >= 10)
                        {
                            radarspaninstance.Play();
                        }


                        if (limitesmissile1 == false)
                            missile.alive = false;


                        // In LEVEL06 a missile dies once its Z reaches -2600 or more.
                        if (currentGameState == GameState.LEVEL06 && missile.position.Z >= -2600)
                            missile.alive = false;



                    }
                }
            }


            // Update missiles
            foreach (GameObject shooter in enemyShips1)
            {
                // Second-wave missiles follow the first wave's pattern. They use
                // GetMissileMuzzleVelocity3, angulodisparo6 and angulodisparob, and
                // limitesmissile2 is their gate.
                foreach (GameObject misil in enemymissilesShips1)
                {


                    if (misil.alive == true && health >= 0)
                    {



                        misil.position += misil.velocity;


                        if (misil.position.Y < 20f)
                        {
                            posicionexplosiones1 = new Vector3(misil.position.X, 100f, misil.position.Z);
                            controlexplosion9 = 30;
                            soundefectoinstancia4.Play();
                            misil.alive = false;
                        }

                    }
                    else
                    {


                        misil.position = new Vector3(shooter.position.X, shooter.position.Y, shooter.position.Z);
                        misil.velocity = GetMissileMuzzleVelocity3();
                        misil.rotation = new Vector3(angulodisparo6 - MathHelper.Pi, angulodisparob + MathHelper.Pi, 0.0f);
                        misil.alive = true;
                    }




                }


                // The hit, trail, radar and LEVEL06 rules match the first wave's missiles. The
                // difference is that a hit here clears limitesmissile2, which only a second-wave
                // recycle sets again.
                foreach (GameObject missile in enemymissilesShips1)
                {


                    if (missile.alive == true)
                    {
                        if (Vector3.Distance(missile.position, camera.Position) < 800)
                        {
                            if (currentdificultadjuego == Dificultadjuego.Easy)
                            {
                                missile.alive = false; Score = Score + 100; health = health - 25;
                                controlhumo = 100; colisioninstancia.Play(); limitesmissile2 = false; break;

                            }
                            if (currentdificultadjuego == Dificultadjuego.Normal)
                            {
                                missile.alive = false; Score = Score + 100; health = health - 30;
                                controlhumo = 100; colisioninstancia.Play(); limitesmissile2 = false; break;

                            }
                            if (currentdificultadjuego == Dificultadjuego.Hard)
                            {
                                missile.alive = false; Score = Score + 100; health = health - 40;
                                controlhumo = 100; colisioninstancia.Play(); limitesmissile2 = false; break;

                            }
                        }


                        if (tiempobombardeo.Seconds <= 2)
                            missile.alive = false;


                        if (barra1.Valor <= 0) //control de bombardeo siempre que tengas liquido animico
                            missile.alive = false;



                        if (Vector3.Distance(shooter.position, missile.position) >= 200)
                        {

                            firemissileparticles.AddParticle(missile.position, Vector3.Zero);

                        }

                        if (Vector3.Distance(camera.Position, missile.position) <= 12000 && (Vector3.Distance(camera.Position, missile.position) >= 10000)  && barra1.Valor >= 10)
                        {
                            radarspaninstance.Play();
                        }


                        if (limitesmissile2 == false)
                            missile.alive = false;


                        if (currentGameState == GameState.LEVEL06 && missile.position.Z >= -2600)
                            missile.alive = false;



                    }
                }
            }

        }


        /// <summary>
        /// Draws the wall quad with each pass of quadEffect's current technique. The vertex
        /// declaration is set first, because the draw call reads the user vertices through it. The
        /// effect is wrapped in Begin and End, and so is each pass inside it.
        /// </summary>
        private void DrawQuad()
        {
            
            
            GraphicsDevice.VertexDeclaration = wallVertexDecl;  // configuramos el soporte de texturas     

            quadEffect.Begin();

            foreach (EffectPass pass in quadEffect.CurrentTechnique.Passes)
            {
                pass.Begin();
                // The call reads four vertices of wall.Vertices from index 0 and two triangles of
                // wall.Indexes from index 0, so the index array needs at least six entries.
                GraphicsDevice.DrawUserIndexedPrimitives<VertexPositionNormalTexture>(PrimitiveType.TriangleList, wall.Vertices, 0, 4, wall.Indexes, 0, 2);
                pass.End();
            }

            quadEffect.End();
                    
        }

        //tiro de todos los enemigos
        private Vector3 GettankVelocity()
        {
            // Only yaw is used, so the shot stays level. Vector3.Forward, which is (0, 0, -1), is
            // turned about Y by the turret angle, normalized, and scaled by powertank. Example: an
            // angle of 0 gives (0, 0, -powertank), and Pi/2 gives (-powertank, 0, 0).
            Matrix rotationMatrix = Matrix.CreateFromYawPitchRoll(tank.rotaciontorreta, 0, 0);

            return Vector3.Normalize(Vector3.Transform(
            Vector3.Forward, rotationMatrix)) * powertank;
        }

        private Vector3 GettankVelocity1()
        {
            // The same calculation for tank1's turret. GettankVelocity2 and GettankVelocity3
            // repeat it for tank2 and tank3, and all four scale by powertank, so every tank's shot
            // has the same speed.
            Matrix rotationMatrix = Matrix.CreateFromYawPitchRoll(tank1.rotaciontorreta1, 0, 0);

            return Vector3.Normalize(Vector3.Transform(
            Vector3.Forward, rotationMatrix)) * powertank;
        }

        private Vector3 GettankVelocity2()
        {
            Matrix rotationMatrix = Matrix.CreateFromYawPitchRoll(tank2.rotaciontorreta2, 0, 0);

            return Vector3.Normalize(Vector3.Transform(
            Vector3.Forward, rotationMatrix)) * powertank;
        }

        private Vector3 GettankVelocity3()
        {
            Matrix rotationMatrix = Matrix.CreateFromYawPitchRoll(tank3.rotaciontorreta3, 0, 0);

            return Vector3.Normalize(Vector3.Transform(
            Vector3.Forward, rotationMatrix)) * powertank;
        }




        /// <summary>
        /// The difficulty sets the damage a hit does in UpdateEnemyShips: bombs and missiles cost 5
        /// and 25 on Easy, 10 and 30 on Normal, and 15 and 40 on Hard.
        /// </summary>
        enum Dificultadjuego
        {
            Easy,
            Normal,
            Hard
        }

        enum Aitanksstate
        {
            Vigilia,
            ataque,
            evasion
        }


        #region Save

        /// <summary>
        /// Starts a save by opening the device selector for player one; the file is written later,
        /// in GetDevice, after the player picks a device. The request is skipped while the Guide is
        /// already on screen. device stays null until the callback assigns the chosen one. stateobj
        /// is passed as the async state, but GetDevice does not read it.
        /// </summary>
        public void GuardaJuego()
        {
            if (Guide.IsVisible == false)
            {
                device = null;
                stateobj = "GetDevice for Player One";
                Guide.BeginShowStorageDeviceSelector(PlayerIndex.One, GetDevice, stateobj);
            }

        }

        void GetDevice(IAsyncResult result)
        {
            // The file is written only when a device came back and is still connected; otherwise
            // the save is dropped without any message.
            device = Guide.EndShowStorageDeviceSelector(result);

            if (device != null && device.IsConnected)
            {
                SaveGameData(device);
            }
        }


        /// <summary>
        /// Follows the same flow as GuardaJuego but for loading, with GetLoadingDevice as the
        /// callback and no state object.
        /// </summary>
        public void AbreJuego()
        {
            if (Guide.IsVisible == false)
            {
                device = null;
                Guide.BeginShowStorageDeviceSelector(PlayerIndex.One, GetLoadingDevice, null);
            }

        }

        void GetLoadingDevice(IAsyncResult result)
        {
            device = Guide.EndShowStorageDeviceSelector(result);

            if (device != null && device.IsConnected)
            {
                GetSavedData(device);
            }
        }

        /// <summary>
        /// Reads back the record written by SaveGameData, in the same order it was written, so a
        /// change to one method's field list or order must be made in the other as well. If the
        /// file is missing, the method returns and leaves every field untouched. Any exception,
        /// such as a file too short for all nine reads, shows an alert and returns the game to
        /// START with the lobby and menu alpha values reset. If the Guide is already visible, none
        /// of this happens, not even the state change.
        /// </summary>
        void GetSavedData(StorageDevice device)
        {
            try
            {
                // Open a storage container
                using (StorageContainer container = device.OpenContainer("Combattanks2"))
                {


                    // Get the path of the save game
                    string filename = Path.Combine(container.Path, "GameData.sav");

                    // si no existe el archivo salimos del metodo. 
                    if (!File.Exists(filename))
                        return;

                    // Open the file
                    using (FileStream stream = new FileStream(filename, FileMode.Open))

                    // Read the data from the file
                    using (BinaryReader reader = new BinaryReader(stream))
                    {
                        // Fields are assigned one by one, so if a later read throws, the earlier
                        // fields keep their newly loaded values.
                        highScore = reader.ReadInt32();
                        level = reader.ReadInt32();
                        SavecamerapositionX = reader.ReadInt32();
                        SavecamerapositionY = reader.ReadInt32();
                        SavecamerapositionZ = reader.ReadInt32();
                        Saveenergyenemy = reader.ReadInt32();
                        Savemission = reader.ReadInt32();
                        score1 = reader.ReadInt32();
                        score2 = reader.ReadInt32();
                    }
                }
            }

            catch (Exception)
            {

                if (Guide.IsVisible == false)
                {
                    Guide.BeginShowMessageBox("CombattanksII", "An error was encountered while reading from the Storage device. Your data will not be loaded or saved. You will now be returned to the Start menu", new string[] { "Ok" }, 0, MessageBoxIcon.Alert, confirmwarning, null);
                    // The message box is asynchronous, so this state change takes effect at once,
                    // before the player presses Ok.
                    currentGameState = GameState.START;
                    lobbyarranque = 1000;
                    mAlphaValue15 = 255; mAlphaValue16 = 180; mAlphaValue17 = 180; mAlphaValue18 = 180;
                   
                }
            }




        }

        /// <summary>
        /// Writes the progress fields to GameData.sav in the Combattanks2 container, the same names
        /// GetSavedData opens. FileMode.Create replaces any earlier file, so there is a single save
        /// slot.
        /// </summary>
        private void SaveGameData(StorageDevice device)
        {
            // Open a storage container
            using (StorageContainer container = device.OpenContainer("Combattanks2"))
            {

                // Get the path of the save game
                string filename = Path.Combine(container.Path, "GameData.sav");

                // Open the file, creating it if necessary
                using (FileStream stream = new FileStream(filename, FileMode.Create))

                // Write the data to the file
                using (BinaryWriter writer = new BinaryWriter(stream))
                {

                    // Write picks its overload from each field's type, so the bytes written follow
                    // the field types. Those types must stay ones that the ReadInt32 calls in
                    // GetSavedData read back in this same order.
                    writer.Write(highScore);
                    writer.Write(level);
                    writer.Write(SavecamerapositionX);
                    writer.Write(SavecamerapositionY);
                    writer.Write(SavecamerapositionZ);
                    writer.Write(Saveenergyenemy);
                    writer.Write(Savemission);
                    writer.Write(score1);
                    writer.Write(score2);
                }
            }
        }



        #endregion




    }



}
