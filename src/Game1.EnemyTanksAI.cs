/*
 * Runs one step of behaviour for four enemy tanks on each call, using only fields shared with the
 * rest of the class. The first step picks an alert state from the camera's distance to the first
 * tank, and that state sets the range each tank's turret countdown is refilled from. The next step
 * places tanks at random points in a box chosen by currentGameState, with barra1.Valor deciding
 * between a random point and a fixed parking point in most levels. It then sets collision flags
 * and lets each tank either turn its turret (countdown 140 or below) or move by its stored
 * velocity (above 140 and not flagged). Last, it nudges tanks away from their paired damage
 * positions, and the first tank away from the other three. Each step reads positions already
 * changed by the steps before it in the same call.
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
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        // ***************************************************
        //Tanques enemigos
        void AItanquesenemigos()
        {
            // Both counters fall by one on every call and have no lower limit here, so they keep
            // going negative unless something resets them.
            controlai--;controlaipos--;
            float cont;
            // While barra1.Valor is zero or negative, mAlphaValue29 is forced to 255 on every
            // call. This method never lowers it again.
            if(barra1.Valor<=0){
                mAlphaValue29 = 255;
            }

            #region IA Tanques de batalla

            // These three blocks choose the range that turret countdowns are refilled from. They
            // read aitanksstate before the distance tests below update it, so when the state
            // changes, the new range first applies on the next call. The ranges are Vigilia
            // 300–400, ataque 260–300 and evasion 150–260. All of them lie above 140, so a freshly
            // refilled tank always begins in the moving branch further down.
            if (aitanksstate == Aitanksstate.Vigilia)
            {
                controlangulotorretafloatmin = 300;
                controlangulotorretafloatmax = 400;
                
            }
            // The ataque range meets the Vigilia range at 300 and the evasion range at 260, so
            // together the three ranges cover 150 to 400 end to end.
            if (aitanksstate == Aitanksstate.ataque)
            {
                controlangulotorretafloatmin = 260;
                controlangulotorretafloatmax = 300;

            }
            // Evasion gives the lowest refills. A draw of 150 leaves the counter only 10 above the
            // 140 cutoff where the tank switches from moving to turning.
            if (aitanksstate == Aitanksstate.evasion)
            {
                controlangulotorretafloatmin = 150;
                controlangulotorretafloatmax = 260;

            }

            // Consideramos que el enemigo esta de facil discrecion y solo se activa cuando el jugador esta a una distancia de 8000 
            // al punto de posicion inicial del enemigo.
            if (Vector3.Distance(camera.Position, tankposition) > 8000)
            {
                // Only the first tank's position, tankposition, is measured. The single state this
                // produces sets the refill range for all four tanks.
                aitanksstate = Aitanksstate.Vigilia;
            }
            // una vez que esta en vigilancia alerta si el jugador se situa en una posicion lo suficiente cerca al punto de posicion
            // inicial a una distancia de 2000 a 7999
            if (Vector3.Distance(camera.Position, tankposition) < 7999 && Vector3.Distance(camera.Position, tankposition) > 2000)
            {
                // Distances strictly between 2000 and 7999 give ataque. From 7999 up to 8000, and
                // from 1999 up to 2000, none of the three tests holds, so the state from the
                // previous call is kept. For example, a distance of 7999.5 leaves Vigilia or
                // evasion unchanged.
                aitanksstate = Aitanksstate.ataque;
            }
            // si el vehiculo lo detecta y supera la distancia menor o igual a 1999 este se prepara para huir ó cambiar de posicion.
            if (Vector3.Distance(camera.Position, tankposition) < 1999)
            {
                // The three tests are separate ifs, but their ranges do not overlap, so at most
                // one of them assigns the state per call.
                aitanksstate = Aitanksstate.evasion;
            }

            #region Control FSM

            // A countdown is refilled only once it is zero or below; a positive value is left as
            // it is. For one counter, the three state checks all perform the same draw, because
            // the min and max were already chosen above. Example: in Vigilia, a NextDouble() of
            // 0.25 gives Lerp(300, 400, 0.25) = 325.
            if (controlangulotorreta1 <= 0 && aitanksstate == Aitanksstate.Vigilia)
            {
                controlangulotorreta1 = MathHelper.Lerp(controlangulotorretafloatmin, controlangulotorretafloatmax, (float)r.NextDouble());
            }
            if (controlangulotorreta1 <= 0 && aitanksstate == Aitanksstate.ataque)
            {
                controlangulotorreta1 = MathHelper.Lerp(controlangulotorretafloatmin, controlangulotorretafloatmax, (float)r.NextDouble());

            }
            if (controlangulotorreta1 <= 0 && aitanksstate == Aitanksstate.evasion)
            {
                controlangulotorreta1 = MathHelper.Lerp(controlangulotorretafloatmin, controlangulotorretafloatmax, (float)r.NextDouble());
            }

             // The second counter follows the same rule on its own. Each counter makes its own
             // NextDouble() draw, so tanks refilled in the same call usually get different values.
             if (controlangulotorreta2 <= 0 && aitanksstate == Aitanksstate.Vigilia)
            {
                controlangulotorreta2 = MathHelper.Lerp(controlangulotorretafloatmin, controlangulotorretafloatmax, (float)r.NextDouble());
            }
            if (controlangulotorreta2 <= 0 && aitanksstate == Aitanksstate.ataque)
            {
                controlangulotorreta2 = MathHelper.Lerp(controlangulotorretafloatmin, controlangulotorretafloatmax, (float)r.NextDouble());

            }
            if (controlangulotorreta2 <= 0 && aitanksstate == Aitanksstate.evasion)
            {
                controlangulotorreta2 = MathHelper.Lerp(controlangulotorretafloatmin, controlangulotorretafloatmax, (float)r.NextDouble());
            }

             // The third counter uses the same shared range and its own random draw.
             if (controlangulotorreta3 <= 0 && aitanksstate == Aitanksstate.Vigilia)
            {
                controlangulotorreta3 = MathHelper.Lerp(controlangulotorretafloatmin, controlangulotorretafloatmax, (float)r.NextDouble());
            }
            if (controlangulotorreta3 <= 0 && aitanksstate == Aitanksstate.ataque)
            {
                controlangulotorreta3 = MathHelper.Lerp(controlangulotorretafloatmin, controlangulotorretafloatmax, (float)r.NextDouble());

            }
            if (controlangulotorreta3 <= 0 && aitanksstate == Aitanksstate.evasion)
            {
                controlangulotorreta3 = MathHelper.Lerp(controlangulotorretafloatmin, controlangulotorretafloatmax, (float)r.NextDouble());
            }
            // The fourth counter is refilled the same way, so all four share one state-driven
            // range but have separate timings.
            if (controlangulotorreta4 <= 0 && aitanksstate == Aitanksstate.Vigilia)
            {
                controlangulotorreta4 = MathHelper.Lerp(controlangulotorretafloatmin, controlangulotorretafloatmax, (float)r.NextDouble());
            }
            if (controlangulotorreta4 <= 0 && aitanksstate == Aitanksstate.ataque)
            {
                controlangulotorreta4 = MathHelper.Lerp(controlangulotorretafloatmin, controlangulotorretafloatmax, (float)r.NextDouble());

            }
            if (controlangulotorreta4 <= 0 && aitanksstate == Aitanksstate.evasion)
            {
                controlangulotorreta4 = MathHelper.Lerp(controlangulotorretafloatmin, controlangulotorretafloatmax, (float)r.NextDouble());
            }
            #endregion

            #endregion

            #region Posicionamiento de los enemigos Nivel1


                            // Each level block runs only when currentGameState matches it. Inside,
                            // tank N is placed when its controlpostankN counter is above its own
                            // threshold: 40, 42, 44 or 46. The tests barra1.Valor >= 10 and
                            // barra1.Valor < 10 are complementary, so for a tank above its
                            // threshold exactly one of the two assignments runs.
                            if (currentGameState == GameState.LEVEL01)
                {

                    // As long as controlpostank1 stays above 40, a new point is drawn on every
                    // call. The tank therefore jumps to a new spot each call until the counter is
                    // 40 or below.
                    if (controlpostank1 > 40&& barra1.Valor >= 10)
                    {
                        // The two corners bound a box on the X–Z plane. Because Lerp uses a
                        // NextDouble() fraction, each coordinate stays between the corners
                        // whichever corner is larger. X and Z use separate draws, so the point can
                        // be anywhere in the box, not only on its diagonal. With t = 0.5 for both,
                        // this box gives X = -5763 and Z = -10558.5.
                        Vector3 posIZInf = new Vector3(-261f, 50f, -6300);
                        Vector3 posDSup = new Vector3(-11265, 50f, -14817);

                        // Height 50 is used for every spawned tank, so all tanks
                        // placed here share one Y value.
                        tankposition = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                                 50f,
                                                 MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                    }
                        if (controlpostank1 > 40 && barra1.Valor < 10)
                        {
                            // Below 10, the tank goes to a fixed point far outside the box, at Y
                            // -5000 instead of the spawn height of 50. If all four counters are
                            // above their thresholds, the four tanks get this identical point.
                            // Their distances are then 0, below 500, so every collision flag is
                            // set and no tank takes the moving branch.
                            tankposition = new Vector3(-50000, -5000, -25000);
                        }
                    // The second tank uses the same box with its own counter and a threshold of
                    // 42. Because it draws independently, it can land within 500 units of another
                    // tank; the collision tests below catch that.
                    if (controlpostank2 > 42&& barra1.Valor >= 10)
                    {
                        Vector3 posIZInf = new Vector3(-261f, 50f, -6300);
                        Vector3 posDSup = new Vector3(-11265, 50f, -14817);

                        tankposition1 = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                                 50f,
                                                 MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                    }
                     // Same parking point as the first tank, so parked tanks share one position.
                     if (controlpostank2 > 42 && barra1.Valor < 10) 
                    {
                        tankposition1 = new Vector3(-50000, -5000, -25000);
                    }
                    // The third tank uses threshold 44 and its own two draws.
                    if (controlpostank3 > 44&& barra1.Valor >= 10)
                    {
                        Vector3 posIZInf = new Vector3(-261f, 50f, -6300);
                        Vector3 posDSup = new Vector3(-11265, 50f, -14817);

                        tankposition2 = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                                 50f,
                                                 MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                    }
                     if (controlpostank3 > 44 && barra1.Valor < 10) 
                    {
                        tankposition2 = new Vector3(-50000, -5000, -25000);
                    }
                    // The fourth tank uses threshold 46 and its own two draws.
                    if (controlpostank4 > 46&& barra1.Valor >= 10)
                    {
                        Vector3 posIZInf = new Vector3(-261f, 50f, -6300);
                        Vector3 posDSup = new Vector3(-11265, 50f, -14817);

                        tankposition3 = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                                 50f,
                                                 MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                    }
                     if (controlpostank4 > 46 && barra1.Valor < 10) 
                    {
                        tankposition3 = new Vector3(-50000, -5000, -25000);
                    }
                }
            #endregion
            #region Posicionamiento de los enemigos Nivel2
 
            // The LEVEL00 box runs from (-3096, -697) to (-14929, -13242) in X and Z. With t = 0.5
            // on both axes, it gives (-9012.5, 50, -6969.5).
            if (currentGameState == GameState.LEVEL00)
            {

                if (controlpostank1 > 40 && barra1.Valor >= 10)
                {
                    Vector3 posIZInf = new Vector3(-3096f, 50f, -697);
                    Vector3 posDSup = new Vector3(-14929, 50f, -13242);

                    tankposition = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                             50f,
                                             MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                }
                     // LEVEL00 parks tanks at the same far point as LEVEL01.
                     if (controlpostank1 > 40 && barra1.Valor < 10) 
                    {
                        tankposition = new Vector3(-50000, -5000, -25000);
                    }
                    // The second to fourth tanks repeat the pattern with thresholds 42, 44 and 46
                    // and the same box.
                    if (controlpostank2 > 42 && barra1.Valor >= 10)
                {
                    Vector3 posIZInf = new Vector3(-3096f, 50f, -697);
                    Vector3 posDSup = new Vector3(-14929, 50f, -13242);

                    tankposition1 = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                             50f,
                                             MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                }
                     if (controlpostank2 > 42 && barra1.Valor < 10) 
                    {
                        tankposition1 = new Vector3(-50000, -5000, -25000);
                    }
                    if (controlpostank3 > 44 && barra1.Valor >= 10)
                {
                    Vector3 posIZInf = new Vector3(-3096f, 50f, -697);
                    Vector3 posDSup = new Vector3(-14929, 50f, -13242);

                    tankposition2 = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                             50f,
                                             MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                }
                     if (controlpostank3 > 44 && barra1.Valor < 10) 
                    {
                        tankposition2 = new Vector3(-50000, -5000, -25000);
                    }
                    if (controlpostank4 > 46 && barra1.Valor >= 10)
                {
                    Vector3 posIZInf = new Vector3(-3096f, 50f, -697);
                    Vector3 posDSup = new Vector3(-14929, 50f, -13242);

                    tankposition3 = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                             50f,
                                             MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                }
                     if (controlpostank4 > 46 && barra1.Valor < 10) 
                    {
                        tankposition3 = new Vector3(-50000, -5000, -25000);
                    }
                
            }
            #endregion
            #region Posicionamiento de los enemigos Nivel3

            if (currentGameState == GameState.LEVEL03)
            {
                // With t = 0.5 on both axes, this box gives (8092.5, 50, -13540).
                if (controlpostank1 > 40 && barra1.Valor >= 10)
                {
                    // X runs from 0 to 16185 and Z from -7080 to -20000. Each coordinate has its
                    // own draw, as in the other levels.
                    Vector3 posIZInf = new Vector3(0, 50f, -7080);
                    Vector3 posDSup = new Vector3(16185, 50f, -20000);

                    tankposition = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                             50f,
                                             MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                }
                     // LEVEL03 parks tanks at the same far point as LEVEL01 and LEVEL00.
                     if (controlpostank1 > 40 && barra1.Valor < 10) 
                    {
                        tankposition = new Vector3(-50000, -5000, -25000);
                    }
                    // The remaining tanks share the LEVEL03 box and differ only in counter and
                    // threshold.
                    if (controlpostank2 > 42 && barra1.Valor >= 10)
                {
                    Vector3 posIZInf = new Vector3(0, 50f, -7080);
                    Vector3 posDSup = new Vector3(16185, 50f, -20000);

                    tankposition1 = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                             50f,
                                             MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                }
                     if (controlpostank2 > 42 && barra1.Valor < 10) 
                    {
                        tankposition1 = new Vector3(-50000, -5000, -25000);
                    }
                    if (controlpostank3 > 44 && barra1.Valor >= 10)
                {
                    Vector3 posIZInf = new Vector3(0, 50f, -7080);
                    Vector3 posDSup = new Vector3(16185, 50f, -20000);

                    tankposition2 = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                             50f,
                                             MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                }
                     if (controlpostank3 > 44 && barra1.Valor < 10) 
                    {
                        tankposition2 = new Vector3(-50000, -5000, -25000);
                    }
                    if (controlpostank4 > 46 && barra1.Valor >= 10)
                {
                    Vector3 posIZInf = new Vector3(0, 50f, -7080);
                    Vector3 posDSup = new Vector3(16185, 50f, -20000);

                    tankposition3 = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                             50f,
                                             MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                }
                     if (controlpostank4 > 46 && barra1.Valor < 10) 
                    {
                        tankposition3 = new Vector3(-50000, -5000, -25000);
                    }
                
            }
            #endregion
            #region Posicionamiento de los enemigos Nivel4

            // LEVEL02 does not check barra1.Valor. Each tank is placed by its own selector:
            // Controlposicionenemigo for the first tank, and Controlposicionenemigo1, 2 and 3 for
            // the others. Values 100 to 700 in steps of 100 pick one of seven boxes, and 800 picks
            // a fixed point. Any other value leaves the position unchanged. The counter threshold
            // (40, 42, 44, 46) must still be exceeded.
            if (currentGameState == GameState.LEVEL02)
            {

                //Unicamente considerando el caso tanque 1
                if (Controlposicionenemigo == 100 && controlpostank1 > 40)
                {
                    // Box 100: X from 5767 to 7000, Z from -2659 to -8658. With t = 0.5 on both
                    // axes, it gives (6383.5, 50, -5658.5).
                    Vector3 posIZInf = new Vector3(5767, 50f, -2659);
                    Vector3 posDSup = new Vector3(7000, 50f, -8658);

                    tankposition = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                             50f,
                                             MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                }
                // Box 200: X from 12363 to 16000, Z from -2519 to -7589. With t = 0.5, it gives
                // (14181.5, 50, -5054).
                if (Controlposicionenemigo == 200 && controlpostank1 > 40)
                {
                    Vector3 posIZInf = new Vector3(12363, 50f, -2519);
                    Vector3 posDSup = new Vector3(16000, 50f, -7589);

                    tankposition = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                             50f,
                                             MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                }
                // Box 300: X from 8500 to 16000, Z from -7455 to -15000. With t = 0.5, it gives
                // (12250, 50, -11227.5).
                if (Controlposicionenemigo == 300 && controlpostank1 > 40)
                {
                    Vector3 posIZInf = new Vector3(8500, 50f, -7455);
                    Vector3 posDSup = new Vector3(16000, 50f, -15000);

                    tankposition = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                             50f,
                                             MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                }
                // Box 400: X from -1800 to 6530, Z from -12200 to -15000. With t = 0.5, it gives
                // (2365, 50, -13600).
                if (Controlposicionenemigo == 400 && controlpostank1 > 40)
                {
                    Vector3 posIZInf = new Vector3(-1800, 50f, -12200);
                    Vector3 posDSup = new Vector3(6530, 50f, -15000);

                    tankposition = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                             50f,
                                             MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                }
                // Box 500: X from -1800 to 1240, Z from -15000 to -22000. With t = 0.5, it gives
                // (-280, 50, -18500).
                if (Controlposicionenemigo == 500 && controlpostank1 > 40)
                {
                    Vector3 posIZInf = new Vector3(-1800, 50f, -15000);
                    Vector3 posDSup = new Vector3(1240, 50f, -22000);

                    tankposition = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                             50f,
                                             MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                }
                // Box 600: X from 500 to 6600, Z from -24882 to -27500. With t = 0.5, it gives
                // (3550, 50, -26191).
                if (Controlposicionenemigo == 600 && controlpostank1 > 40)
                {
                    Vector3 posIZInf = new Vector3(500, 50f, -24882);
                    Vector3 posDSup = new Vector3(6600, 50f, -27500);

                    tankposition = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                             50f,
                                             MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                }
                // Box 700 shares box 600's Z range, but its X range of 8000–14000 does not overlap
                // box 600's 500–6600. With t = 0.5, it gives (11000, 50, -26191).
                if (Controlposicionenemigo == 700 && controlpostank1 > 40)
                {
                    Vector3 posIZInf = new Vector3(8000, 50f, -24882);
                    Vector3 posDSup = new Vector3(14000, 50f, -27500);

                    tankposition = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                             50f,
                                             MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                }
                if (Controlposicionenemigo == 800 && controlpostank1 > 40)
                {
                    // Selector 800 gives one fixed point at Y -10000, with X -3000 and Z 1000. It
                    // differs from the parking points used in the other levels.
                    tankposition = new Vector3(-3000, -10000, 1000);
                }
                #endregion

                #region Posicionamiento de los enemigos Nivel5

                //Unicamente considerando el caso tanque 2
                if (Controlposicionenemigo1 == 100 && controlpostank2 > 42)
                {
                    // The second tank reuses the seven boxes above unchanged. If two selectors
                    // hold the same value, both tanks draw from the same box and may land within
                    // 500 units; the collision flags below then mark them.
                    Vector3 posIZInf = new Vector3(5767, 50f, -2659);
                    Vector3 posDSup = new Vector3(7000, 50f, -8658);

                    tankposition1 = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                            50f,
                                            MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                }
                if (Controlposicionenemigo1 == 200 && controlpostank2 > 42)
                {
                    Vector3 posIZInf = new Vector3(12363, 50f, -2519);
                    Vector3 posDSup = new Vector3(16000, 50f, -7589);

                    tankposition1 = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                             50f,
                                             MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                }
                if (Controlposicionenemigo1 == 300 && controlpostank2 > 42)
                {
                    Vector3 posIZInf = new Vector3(8500, 50f, -7455);
                    Vector3 posDSup = new Vector3(16000, 50f, -15000);

                    tankposition1 = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                             50f,
                                             MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                }
                if (Controlposicionenemigo1 == 400 && controlpostank2 > 42)
                {
                    Vector3 posIZInf = new Vector3(-1800, 50f, -12200);
                    Vector3 posDSup = new Vector3(6530, 50f, -15000);

                    tankposition1 = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                             50f,
                                             MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                }
                if (Controlposicionenemigo1 == 500 && controlpostank2 > 42)
                {
                    Vector3 posIZInf = new Vector3(-1800, 50f, -15000);
                    Vector3 posDSup = new Vector3(1240, 50f, -22000);

                    tankposition1 = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                             50f,
                                             MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                }
                if (Controlposicionenemigo1 == 600 && controlpostank2 > 42)
                {
                    Vector3 posIZInf = new Vector3(500, 50f, -24882);
                    Vector3 posDSup = new Vector3(6600, 50f, -27500);

                    tankposition1 = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                             50f,
                                             MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                }
                if (Controlposicionenemigo1 == 700 && controlpostank2 > 42)
                {
                    Vector3 posIZInf = new Vector3(8000, 50f, -24882);
                    Vector3 posDSup = new Vector3(14000, 50f, -27500);

                    tankposition1 = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                             50f,
                                             MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                }
                if (Controlposicionenemigo1 == 800 && controlpostank2 > 42)
                {
                    // If two or more selectors are 800, those tanks all sit at this same point
                    // with distance 0, so each of their collision flags is set.
                    tankposition1 = new Vector3(-3000, -10000, 1000);
                }

                #endregion
                #region Cuarto enemigo
                //Unicamente considerando el caso tanque 3
                if (Controlposicionenemigo2 == 100 && controlpostank3 > 44)
                {
                    // The third tank reads Controlposicionenemigo2 and needs controlpostank3 above
                    // 44.
                    Vector3 posIZInf = new Vector3(5767, 50f, -2659);
                    Vector3 posDSup = new Vector3(7000, 50f, -8658);

                    tankposition2 = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                             50f,
                                             MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                }
                if (Controlposicionenemigo2 == 200 && controlpostank3 > 44)
                {
                    Vector3 posIZInf = new Vector3(12363, 50f, -2519);
                    Vector3 posDSup = new Vector3(16000, 50f, -7589);

                    tankposition2 = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                             50f,
                                             MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                }
                if (Controlposicionenemigo2 == 300 && controlpostank3 > 44)
                {
                    Vector3 posIZInf = new Vector3(8500, 50f, -7455);
                    Vector3 posDSup = new Vector3(16000, 50f, -15000);

                    tankposition2 = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                             50f,
                                             MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                }
                if (Controlposicionenemigo2 == 400 && controlpostank3 > 44)
                {
                    Vector3 posIZInf = new Vector3(-1800, 50f, -12200);
                    Vector3 posDSup = new Vector3(6530, 50f, -15000);

                    tankposition2 = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                             50f,
                                             MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                }
                if (Controlposicionenemigo2 == 500 && controlpostank3 > 44)
                {
                    Vector3 posIZInf = new Vector3(-1800, 50f, -15000);
                    Vector3 posDSup = new Vector3(1240, 50f, -22000);

                    tankposition2 = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                             50f,
                                             MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                }
                if (Controlposicionenemigo2 == 600 && controlpostank3 > 44)
                {
                    Vector3 posIZInf = new Vector3(500, 50f, -24882);
                    Vector3 posDSup = new Vector3(6600, 50f, -27500);

                    tankposition2 = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                             50f,
                                             MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                }
                if (Controlposicionenemigo2 == 700 && controlpostank3 > 44)
                {
                    Vector3 posIZInf = new Vector3(8000, 50f, -24882);
                    Vector3 posDSup = new Vector3(14000, 50f, -27500);

                    tankposition2 = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                             50f,
                                             MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                }
                if (Controlposicionenemigo2 == 800 && controlpostank3 > 44)
                {
                    tankposition2 = new Vector3(-3000, -10000, 1000);
                }

                #endregion
                #region Quinto enemigo
                //Unicamente considerando el caso tanque 4
                if (Controlposicionenemigo3 == 100 && controlpostank4 > 46)
                {
                    // The fourth tank reads Controlposicionenemigo3 and needs controlpostank4
                    // above 46.
                    Vector3 posIZInf = new Vector3(5767, 50f, -2659);
                    Vector3 posDSup = new Vector3(7000, 50f, -8658);

                    tankposition3 = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                             50f,
                                             MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                }
                if (Controlposicionenemigo3 == 200 && controlpostank4 > 46)
                {
                    Vector3 posIZInf = new Vector3(12363, 50f, -2519);
                    Vector3 posDSup = new Vector3(16000, 50f, -7589);

                    tankposition3 = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                             50f,
                                             MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                }
                if (Controlposicionenemigo3 == 300 && controlpostank4 > 46)
                {
                    Vector3 posIZInf = new Vector3(8500, 50f, -7455);
                    Vector3 posDSup = new Vector3(16000, 50f, -15000);

                    tankposition3 = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                             50f,
                                             MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                }
                if (Controlposicionenemigo3 == 400 && controlpostank4 > 46)
                {
                    Vector3 posIZInf = new Vector3(-1800, 50f, -12200);
                    Vector3 posDSup = new Vector3(6530, 50f, -15000);

                    tankposition3 = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                             50f,
                                             MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                }
                if (Controlposicionenemigo3 == 500 && controlpostank4 > 46)
                {
                    Vector3 posIZInf = new Vector3(-1800, 50f, -15000);
                    Vector3 posDSup = new Vector3(1240, 50f, -22000);

                    tankposition3 = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                             50f,
                                             MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                }
                if (Controlposicionenemigo3 == 600 && controlpostank4 > 46)
                {
                    Vector3 posIZInf = new Vector3(500, 50f, -24882);
                    Vector3 posDSup = new Vector3(6600, 50f, -27500);

                    tankposition3 = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                             50f,
                                             MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                }
                if (Controlposicionenemigo3 == 700 && controlpostank4 > 46)
                {
                    Vector3 posIZInf = new Vector3(8000, 50f, -24882);
                    Vector3 posDSup = new Vector3(14000, 50f, -27500);

                    tankposition3 = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                             50f,
                                             MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                }
                if (Controlposicionenemigo3 == 800 && controlpostank4 > 46)
                {
                    tankposition3 = new Vector3(-3000, -10000, 1000);
                }
            }
            #endregion

            #region Posicionamiento de los enemigos Nivel5

            // The LEVEL04 corners list X from high to low (2737 to -11079), which Lerp handles the
            // same way. With t = 0.5 on both axes, the box gives (-4171, 50, -8475.5).
            if (currentGameState == GameState.LEVEL04)
            {

                if (controlpostank1 > 40 && barra1.Valor >= 10)
                {
                    Vector3 posIZInf = new Vector3(2737f, 50f, -4651);
                    Vector3 posDSup = new Vector3(-11079f, 50f, -12300);

                    tankposition = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                             50f,
                                             MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                }
                     // LEVEL04 parks tanks at the same far point as the earlier levels.
                     if (controlpostank1 > 40 && barra1.Valor < 10) 
                    {
                        tankposition = new Vector3(-50000, -5000, -25000);
                    }
                    if (controlpostank2 > 42 && barra1.Valor >= 10)
                {
                    Vector3 posIZInf = new Vector3(2737f, 50f, -4651);
                    Vector3 posDSup = new Vector3(-11079f, 50f, -12300);

                    tankposition1 = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                             50f,
                                             MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                }
                     if (controlpostank2 > 42 && barra1.Valor < 10) 
                    {
                        tankposition1 = new Vector3(-50000, -5000, -25000);
                    }
                    if (controlpostank3 > 44 && barra1.Valor >= 10)
                {
                    Vector3 posIZInf = new Vector3(2737f, 50f, -4651);
                    Vector3 posDSup = new Vector3(-11079f, 50f, -12300);

                    tankposition2 = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                             50f,
                                             MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                }
                     if (controlpostank3 > 44 && barra1.Valor < 10) 
                    {
                        tankposition2 = new Vector3(-50000, -5000, -25000);
                    }
                    if (controlpostank4 > 46 && barra1.Valor >= 10)
                {
                    Vector3 posIZInf = new Vector3(2737f, 50f, -4651);
                    Vector3 posDSup = new Vector3(-11079f, 50f, -12300);

                    tankposition3 = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                             50f,
                                             MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                }
                     if (controlpostank4 > 46 && barra1.Valor < 10) 
                    {
                        tankposition3 = new Vector3(-50000, -5000, -25000);
                    }
            }
            #endregion
            #region Posicionamiento de los enemigos Nivel6

            // The LEVEL05 box runs from (118, -3544) to (7132, -14140). With t = 0.5, it gives
            // (3625, 50, -8842).
            if (currentGameState == GameState.LEVEL05)
            {

                if (controlpostank1 > 40 && barra1.Valor >= 10)
                {
                    Vector3 posIZInf = new Vector3(118f, 50f, -3544);
                    Vector3 posDSup = new Vector3(7132, 50f, -14140);

                    tankposition = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                             50f,
                                             MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                }
                     if (controlpostank1 > 40 && barra1.Valor < 10) 
                    {
                        // Here the parking point is (0, -5000, 0), directly below the origin,
                        // instead of the far point used in the earlier levels.
                        tankposition = new Vector3(0, -5000, 0);
                    }
                    if (controlpostank2 > 42 && barra1.Valor >= 10)
                {
                    Vector3 posIZInf = new Vector3(118f, 50f, -3544);
                    Vector3 posDSup = new Vector3(7132, 50f, -14140);

                    tankposition1 = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                             50f,
                                             MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                }
                     if (controlpostank2 > 42 && barra1.Valor < 10) 
                    {
                        tankposition1 = new Vector3(0, -5000, 0);
                    }
                    if (controlpostank3 > 44 && barra1.Valor >= 10)
                {
                    Vector3 posIZInf = new Vector3(118f, 50f, -3544);
                    Vector3 posDSup = new Vector3(7132, 50f, -14140);

                    tankposition2 = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                             50f,
                                             MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                }
                     if (controlpostank3 > 44 && barra1.Valor < 10) 
                    {
                        tankposition2 = new Vector3(0, -5000, 0);
                    }
                    if (controlpostank4 > 46 && barra1.Valor >= 10)
                {
                    Vector3 posIZInf = new Vector3(118f, 50f, -3544);
                    Vector3 posDSup = new Vector3(7132, 50f, -14140);

                    tankposition3 = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                             50f,
                                             MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                }
                     if (controlpostank4 > 46 && barra1.Valor < 10) 
                    {
                        tankposition3 = new Vector3(0, -5000, 0);
                    }
                



            }
            #endregion

            #region Posicionamiento de los enemigos Nivel 7

            // The LEVEL06 box runs from (-2600, -2900) to (9500, -14700). With t = 0.5, it gives
            // (3450, 50, -8800).
            if (currentGameState == GameState.LEVEL06)
            {

                if (controlpostank1 > 40 && barra1.Valor >= 10)
                {
                    Vector3 posIZInf = new Vector3(-2600f, 50f, -2900);
                    Vector3 posDSup = new Vector3(9500, 50f, -14700);

                    tankposition = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                             50f,
                                             MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                }
                     if (controlpostank1 > 40 && barra1.Valor < 10) 
                    {
                        // LEVEL06 uses the same (0, -5000, 0) parking point as LEVEL05.
                        tankposition = new Vector3(0, -5000, 0);
                    }
                    if (controlpostank2 > 42 && barra1.Valor >= 10)
                {
                    Vector3 posIZInf = new Vector3(-2600f, 50f, -2900);
                    Vector3 posDSup = new Vector3(9500, 50f, -14700);

                    tankposition1 = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                             50f,
                                             MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                }
                     if (controlpostank2 > 42 && barra1.Valor < 10) 
                    {
                        tankposition1 = new Vector3(0, -5000, 0);
                    }
                    if (controlpostank3 > 44 && barra1.Valor >= 10)
                {
                    Vector3 posIZInf = new Vector3(-2600f, 50f, -2900);
                    Vector3 posDSup = new Vector3(9500, 50f, -14700);

                    tankposition2 = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                             50f,
                                             MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                }
                     if (controlpostank3 > 44 && barra1.Valor < 10) 
                    {
                        tankposition2 = new Vector3(0, -5000, 0);
                    }
                    if (controlpostank4 > 46 && barra1.Valor >= 10)
                {
                    Vector3 posIZInf = new Vector3(-2600f, 50f, -2900);
                    Vector3 posDSup = new Vector3(9500, 50f, -14700);

                    tankposition3 = new Vector3(MathHelper.Lerp(posIZInf.X, posDSup.X, (float)r.NextDouble()),
                                             50f,
                                             MathHelper.Lerp(posIZInf.Z, posDSup.Z, (float)r.NextDouble()));
                }
                     if (controlpostank4 > 46 && barra1.Valor < 10) 
                    {
                        tankposition3 = new Vector3(0, -5000, 0);
                    }
            }
            #endregion

            #region Colision de los tanques enemigos entre si

            //control de colisiones entre tanques enemigos
            if (!(Vector3.Distance(tankposition, tankposition1) < 500) &&
               !(Vector3.Distance(tankposition, tankposition2) < 500) &&
                !(Vector3.Distance(tankposition, tankposition3) < 500) &&
                !(Vector3.Distance(tankposition, tankpositiondamage1) < 500) &&
                !(Vector3.Distance(tankposition, tankpositiondamage2) < 500) &&
                 !(Vector3.Distance(tankposition, tankpositiondamage3) < 500))
            {
                // colisiontank1 is false only when the first tank is at least 500 units from each
                // other tank and from tankpositiondamage1, 2 and 3. Any single distance below 500
                // sets it. Its own damage position, tankpositiondamage, is not in the list.
                // Example: (0, 50, 0) and (300, 50, 400) are exactly 500 apart, which is not <
                // 500, so that pair alone leaves the flag false.
                colisiontank1 = false;
            }

            else
            {
                // The flag is recomputed on every call from the positions just placed, so it
                // clears as soon as the tanks are 500 or more apart.
                colisiontank1 = true;
            }

            // The second tank's test leaves out its own tankpositiondamage1 and checks
            // tankpositiondamage, 2 and 3 along with the other three tanks.
            if (!(Vector3.Distance(tankposition1, tankposition) < 500) &&
                    !(Vector3.Distance(tankposition1, tankposition2) < 500) &&
                    !(Vector3.Distance(tankposition1, tankposition3) < 500) &&
                    !(Vector3.Distance(tankposition1, tankpositiondamage) < 500) &&
                    !(Vector3.Distance(tankposition1, tankpositiondamage2) < 500) &&
                    !(Vector3.Distance(tankposition1, tankpositiondamage3) < 500))
            {
                colisiontank2 = false;
            }

            else
            {
                colisiontank2 = true;
            }

            // The third tank's test leaves out tankpositiondamage2 in the same way.
            if (!(Vector3.Distance(tankposition2, tankposition1) < 500) &&
                    !(Vector3.Distance(tankposition2, tankposition) < 500) &&
                    !(Vector3.Distance(tankposition2, tankposition3) < 500) &&
                    !(Vector3.Distance(tankposition2, tankpositiondamage) < 500) &&
                    !(Vector3.Distance(tankposition2, tankpositiondamage1) < 500) &&
                    !(Vector3.Distance(tankposition2, tankpositiondamage3) < 500))
            {
                colisiontank3 = false;
            }

            else
            {
                colisiontank3 = true;
            }

            // The fourth tank's test leaves out tankpositiondamage3. Each flag only blocks
            // movement below; it has no effect on turning.
            if (!(Vector3.Distance(tankposition3, tankposition1) < 500) &&
                    !(Vector3.Distance(tankposition3, tankposition2) < 500) &&
                    !(Vector3.Distance(tankposition3, tankposition) < 500) &&
                    !(Vector3.Distance(tankposition3, tankpositiondamage1) < 500) &&
                    !(Vector3.Distance(tankposition3, tankpositiondamage2) < 500) &&
                    !(Vector3.Distance(tankposition3, tankpositiondamage) < 500))
            {
                colisiontank4 = false;
            }

            else
            {
                colisiontank4 = true;
            }
            #endregion

            
            #region Control de posicion y rotacion de los tanques enemigos
            // The countdown splits each tank's behaviour: at 140 or below it turns its turret, and
            // above 140 it moves. It never does both in one call. A tank whose collision flag is
            // set while its counter is above 140 does neither this call.
            if (controlangulotorreta1 <= 140)
            {
                // tankrotation keeps shrinking by 0.01, and angulo adds it each frame. The
                // turn rate therefore grows every frame. For example, with a step of 1 the angle
                // changes by -1, -2, -3 and so on, for a total of -6 after three frames.
                tankrotation -= 0.01f;

                angulo = angulo + tankrotation;

                // anguloA copies the updated sum so the turret formula reads this call's angle.
                anguloA = angulo;

                // The turret angle is π minus the accumulated angle minus 55, written to
                // rotaciontorreta only while turning. While the tank moves, this field is not
                // assigned, so it keeps its last value.
                tank.rotaciontorreta = (float)Math.PI - anguloA - 55;
            }

            // The position is advanced with the velocity stored on the previous call, and only
            // then is GettankVelocity() read for the next call. A new velocity therefore first
            // moves the tank one call after it is fetched.
            if (controlangulotorreta1 > 140 && colisiontank1 == false)
            {
                tankposition += velocitytank;

                cont = MathHelper.Lerp(tankMinVelocity, tankMaxVelocity, (float)r.NextDouble());
                velocitytank = GettankVelocity();
            }

            if (controlangulotorreta2 <= 140)
            {
                tankrotation1 -= 0.01f;

                // This uses the same accumulation as the first tank, but on tankrotation1 and
                // angulo1, so each tank turns independently. If both start at 0, three calls give
                // tankrotation1 values of -0.01, -0.02 and -0.03 and angulo1 values of -0.01,
                // -0.03 and -0.06.
                angulo1 = angulo1 + tankrotation1;

                anguloB = angulo1;

                // The second tank writes its angle to tank1.rotaciontorreta1.
                tank1.rotaciontorreta1 = (float)Math.PI - anguloB - 55;
            }

            // The second tank moves only when its counter is above 140 and colisiontank2 is false,
            // using the velocity from its previous call.
            if (controlangulotorreta2 > 140 && colisiontank2 == false)
            {
                tankposition1 += velocitytank1;

                cont = MathHelper.Lerp(tankMinVelocity, tankMaxVelocity, (float)r.NextDouble());
                velocitytank1 = GettankVelocity1();
            }

            // The third tank turns with tankrotation2 and angulo2, writing to
            // tank2.rotaciontorreta2.
            if (controlangulotorreta3 <= 140)
            {
                tankrotation2 -= 0.01f;

                angulo2 = angulo2 + tankrotation2;

                anguloC = angulo2;

                tank2.rotaciontorreta2 = (float)Math.PI - anguloC - 55;
            }

            // The third tank moves only when its counter is above 140 and colisiontank3 is false.
            if (controlangulotorreta3 > 140 && colisiontank3 == false)
            {
                tankposition2 += velocitytank2;

                cont = MathHelper.Lerp(tankMinVelocity, tankMaxVelocity, (float)r.NextDouble());
                velocitytank2 = GettankVelocity2();
                
            }

            // The fourth tank turns with tankrotation3 and angulo3, writing to
            // tank3.rotaciontorreta3.
            if (controlangulotorreta4 <= 140)
            {
                tankrotation3 -= 0.01f;

                angulo3 = angulo3 + tankrotation3;

                anguloD = angulo3;

                tank3.rotaciontorreta3 = (float)Math.PI - anguloD - 55;
            }

            // The fourth tank moves only when its counter is above 140 and colisiontank4 is false.
            if (controlangulotorreta4 > 140 && colisiontank4 == false)
            {
                tankposition3 += velocitytank3;

                cont = MathHelper.Lerp(tankMinVelocity, tankMaxVelocity, (float)r.NextDouble());
                velocitytank3 = GettankVelocity3();
            }

            #endregion
            #region Control de posicion y rotacion de los tanques aliados 

            #region tanque aliado0
            // Each tank is nudged by 3 units per test relative to its own damage position when the
            // two are within 800 units. The tests are separate ifs, and each recomputes the
            // distance after any earlier test has moved the tank. When the X gap is under 500 in
            // size, both X tests hold and cancel. Example: with tank.X = dmg.X + 100, the first
            // test adds 3 (gap 103), the next sees 103 > -500 and subtracts 3, back to 100.
            if (tankposition.X < tankpositiondamage.X+500 && Vector3.Distance(tankposition, tankpositiondamage)<800)
            {
                tankposition.X += 3;
            }

            // With a gap of +600, only this test holds, so X drops by 3 to a gap of 597. With a
            // gap of -600, only the test above holds, so X rises to a gap of -597.
            if (tankposition.X > tankpositiondamage.X - 500 && Vector3.Distance(tankposition, tankpositiondamage)<800)
            {
                tankposition.X -= 3;
            }

            // Z follows the same two rules as X, using dmg.Z ± 500 and the same 800-unit radius.
            if (tankposition.Z < tankpositiondamage.Z + 500 && Vector3.Distance(tankposition, tankpositiondamage)<800)
            {
                tankposition.Z += 3;
            }

            if (tankposition.Z > tankpositiondamage.Z - 500 && Vector3.Distance(tankposition, tankpositiondamage)<800)
            {
                tankposition.Z -= 3;
            }
            #endregion
            #region Tanque aliado1
            // The second tank is compared with tankpositiondamage1, the damage position its
            // collision flag left out.
            if (tankposition1.X < tankpositiondamage1.X + 500 && Vector3.Distance(tankposition1, tankpositiondamage1) < 800)
            {
                tankposition1.X += 3;
            }

            if (tankposition1.X > tankpositiondamage1.X - 500 && Vector3.Distance(tankposition1, tankpositiondamage1) < 800)
            {
                tankposition1.X -= 3;
            }

            if (tankposition1.Z < tankpositiondamage1.Z + 500 && Vector3.Distance(tankposition1, tankpositiondamage1) < 800)
            {
                tankposition1.Z += 3;
            }

            if (tankposition1.Z > tankpositiondamage1.Z - 500 && Vector3.Distance(tankposition1, tankpositiondamage1) < 800)
            {
                tankposition1.Z -= 3;
            }
            #endregion
            #region Tanque aliado2
            // The third tank is paired with tankpositiondamage2.
            if (tankposition2.X < tankpositiondamage2.X + 500 && Vector3.Distance(tankposition2, tankpositiondamage2) < 800)
            {
                tankposition2.X += 3;
            }

            if (tankposition2.X > tankpositiondamage2.X - 500 && Vector3.Distance(tankposition2, tankpositiondamage2) < 800)
            {
                tankposition2.X -= 3;
            }

            if (tankposition2.Z < tankpositiondamage2.Z + 500 && Vector3.Distance(tankposition2, tankpositiondamage2) < 800)
            {
                tankposition2.Z += 3;
            }

            if (tankposition2.Z > tankpositiondamage2.Z - 500 && Vector3.Distance(tankposition2, tankpositiondamage2) < 800)
            {
                tankposition2.Z -= 3;
            }
            #endregion
            #region Tanque aliado3
            // The fourth tank is paired with tankpositiondamage3.
            if (tankposition3.X < tankpositiondamage3.X + 500 && Vector3.Distance(tankposition3, tankpositiondamage3) < 800)
            {
                tankposition3.X += 3;
            }

            if (tankposition3.X > tankpositiondamage3.X - 500 && Vector3.Distance(tankposition3, tankpositiondamage3) < 800)
            {
                tankposition3.X -= 3;
            }

            if (tankposition3.Z < tankpositiondamage3.Z + 500 && Vector3.Distance(tankposition3, tankpositiondamage3) < 800)
            {
                tankposition3.Z += 3;
            }

            if (tankposition3.Z > tankpositiondamage3.Z - 500 && Vector3.Distance(tankposition3, tankpositiondamage3) < 800)
            {
                tankposition3.Z -= 3;
            }
            #endregion

            
            #endregion
            #region Control de colision de los tanques enemigos entre si (2)
            // Only the first tank is adjusted here, once against each other tank. Each pair moves
            // it by at most 3 units, because the tests form an else-if chain. Within 800 units, X
            // rises by 3 when tankposition.X is below the other X plus 500, and falls by 3
            // otherwise. Example: with tankposition.X 0 and tankposition1.X 200, 0 < 700, so X
            // becomes 3.
            if (tankposition.X < tankposition1.X + 500 && Vector3.Distance(tankposition, tankposition1) < 800)
            {
                tankposition.X += 3;
            }
            else
                if (tankposition.X > tankposition1.X - 500 && Vector3.Distance(tankposition, tankposition1) < 800)
                {
                    tankposition.X -= 3;
                }
                else
                    if (tankposition.Z > tankposition1.Z - 500 && Vector3.Distance(tankposition, tankposition1) < 800)
                    {
                        tankposition.Z -= 3;
                    }
                    else
                        if (tankposition.Z < tankposition1.Z + 500 && Vector3.Distance(tankposition, tankposition1) < 800)
                        {
                            tankposition.Z += 3;
                        }


            // This pair starts from the position already changed by the pair above, so up to three
            // 3-unit nudges add up for the first tank in one call.
            if (tankposition.X < tankposition2.X + 500 && Vector3.Distance(tankposition, tankposition2) < 800)
            {
                tankposition.X += 3;
            }
            else
                if (tankposition.X > tankposition2.X - 500 && Vector3.Distance(tankposition, tankposition2) < 800)
                {
                    tankposition.X -= 3;
                }
                else
                    if (tankposition.Z > tankposition2.Z - 500 && Vector3.Distance(tankposition, tankposition2) < 800)
                    {
                        tankposition.Z -= 3;
                    }
                    else
                        if (tankposition.Z < tankposition2.Z + 500 && Vector3.Distance(tankposition, tankposition2) < 800)
                        {
                            tankposition.Z += 3;
                        }


            // The last pair, against the fourth tank, follows the same rule. Its result is the
            // first tank's final position for this call.
            if (tankposition.X < tankposition3.X + 500 && Vector3.Distance(tankposition, tankposition3) < 800)
            {
                tankposition.X += 3;
            }
            else
                if (tankposition.X > tankposition3.X - 500 && Vector3.Distance(tankposition, tankposition3) < 800)
                {
                    tankposition.X -= 3;
                }
                else
                    if (tankposition.Z > tankposition3.Z - 500 && Vector3.Distance(tankposition, tankposition3) < 800)
                    {
                        tankposition.Z -= 3;
                    }
                    else
                        if (tankposition.Z < tankposition3.Z + 500 && Vector3.Distance(tankposition, tankposition3) < 800)
                        {
                            tankposition.Z += 3;
                        }
            #endregion

        }
    }
}
