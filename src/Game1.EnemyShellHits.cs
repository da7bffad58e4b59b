/*
 * Tests one enemy shell per call against the player's camera, each level's blocking areas and four
 * damage points, and retires the shell when any test passes. Retiring clears alive and moves the
 * shell's position back to a tank position. A shell within 200 units of the camera also costs
 * health and armadura by difficulty, plays a hit sound and sets several control values. A shell
 * between 2000 and 4000 units away may start a shared cannon sound. The two methods run the same
 * tests with the same bounds; the second uses colisioninstancia1 and, in its hit branch,
 * tankposition1. All tests are plain ifs in a fixed order, so each later test sees any reset an
 * earlier one made.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;

namespace Combat_tanks
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Several tests can fire in one call because none is an else-if. A later one can overwrite
        /// controlfire set by an earlier one: the 180 from a Hard hit becomes 250 if the reset
        /// point lies in a zone or near a damage point.
        /// </summary>
        void TestCollisioncamera(GameObject missilesenemigos)
        {
            // A hit uses full 3D distance, height included, from the shell's centre to the camera
            // position. It is not measured from a separate tank position.
            if (Vector3.Distance(camera.Position, missilesenemigos.position) < 200)
            {
                // If currentdificultadjuego is none of Easy, Normal or Hard, no branch runs. The
                // shell then takes no damage and is not retired here, but controlvibration is
                // still set below.
                if (currentdificultadjuego == Dificultadjuego.Easy)
                {
                    // Easy costs 3 health and 4 armadura per hit: a health of 50 falls to 47 and
                    // an armadura of 50 to 46.
                    health = health - 3;
                    // controlhumo and controlmetrallaa get the same values, 110 and 100, in all
                    // three branches. Only health, armadura and controlfire differ by difficulty.
                    controlhumo = 110;
                    armadura = armadura - 4;
                    // The shell is retired and moved back to tankposition in the same step. Every
                    // distance test after this, in this call, measures from tankposition rather
                    // than from the impact point.
                    missilesenemigos.alive = false;
                    colisioninstancia.Play();
                    // Easy sets controlfire to 250, Normal to 210 and Hard to 180. Every zone and
                    // damage-point retirement further down uses 250.
                    controlfire = 250;
                    missilesenemigos.position = tankposition;
                    controlmetrallaa = 100;

                }
                else if (currentdificultadjuego == Dificultadjuego.Normal)
                {

                    // Normal costs 5 health and 6 armadura, so 50 and 50 become 45 and 44.
                    health = health - 5;
                    controlhumo = 110;
                    armadura = armadura - 6;
                    missilesenemigos.alive = false;
                    colisioninstancia.Play();
                    controlfire = 210;
                    missilesenemigos.position = tankposition;
                    controlmetrallaa = 100;

                }
                else if (currentdificultadjuego == Dificultadjuego.Hard)
                {

                    // Hard costs 8 of each, so three hits take 24 from health and 24 from
                    // armadura.
                    health = health - 8;
                    controlhumo = 110;
                    armadura = armadura - 8;
                    missilesenemigos.alive = false;
                    colisioninstancia.Play();
                    controlfire = 180;
                    missilesenemigos.position = tankposition;
                    controlmetrallaa = 100;

                }
                // This sits outside the three branches, so it is set for any shell within 200
                // units, whatever the difficulty.
                controlvibration = 100;
            }

            // Because this runs after the hit test, a shell just reset by a hit is measured from
            // tankposition. The sound starts only if the distance is from 2000 to 4000 inclusive,
            // the instance is Stopped and tiempobombardeo.Seconds exceeds 2. The State check keeps
            // a playing or paused sound from being restarted.
            if ((Vector3.Distance(camera.Position, missilesenemigos.position) <= 4000) && (Vector3.Distance(camera.Position, missilesenemigos.position) >= 2000) && cañontanqueinstance.State == SoundState.Stopped && tiempobombardeo.Seconds > 2)
            {

                // Both methods test and play this one cañontanqueinstance, so at most one cannon
                // sound from it runs at a time.
                cañontanqueinstance.Play();

            }

            //escena LEVEL06:

            if (missilesenemigos.position.Z >= -3000 && missilesenemigos.position.X <= 437 && missilesenemigos.position.X >= -416 && currentGameState == GameState.LEVEL06)
            {

                // LEVEL06 has one blocking area: Z at or above -3000 with X from -416 to 437. Like
                // every zone test here, Y is ignored, so each area reaches through all heights.
                missilesenemigos.position = tankposition;
                missilesenemigos.alive = false;
                controlfire = 250;
            }


            //escena LEVEL05:

            if (missilesenemigos.position.Z <= -13900 && currentGameState == GameState.LEVEL05)
            {

                // LEVEL05 far bound: any Z at or below -13900 retires the shell, whatever X is.
                missilesenemigos.position = tankposition;
                missilesenemigos.alive = false;
                controlfire = 250;
            }


            if (missilesenemigos.position.Z >= -9433 && missilesenemigos.position.Z <= -5464 && missilesenemigos.position.X >= 7208 && currentGameState == GameState.LEVEL05)
            {

                // This area is open on the +X side. Every X from 7208 upward counts while Z is
                // between -9433 and -5464.
                missilesenemigos.position = tankposition;
                missilesenemigos.alive = false;
                controlfire = 250;

            }

            if (missilesenemigos.position.Z >= -2750 && missilesenemigos.position.X <= 7112 && missilesenemigos.position.X >= 3822 && currentGameState == GameState.LEVEL05)
            {
                // A shell at X 5000, Z -1000 is inside this area and is retired. One at X 8000, Z
                // -1000 is not.
                missilesenemigos.position = tankposition;
                missilesenemigos.alive = false;
                controlfire = 250;

            }


            if (missilesenemigos.position.Z >= -9326 && missilesenemigos.position.Z <= -5377 && missilesenemigos.position.X <= 14 && currentGameState == GameState.LEVEL05)
            {
                // This band mirrors the one two tests above on the -X side: X at or below 14 over
                // nearly the same Z span.
                missilesenemigos.position = tankposition;

                missilesenemigos.alive = false;
                controlfire = 250;

            }

            //escena LEVEL04

            if (missilesenemigos.position.Z >= -4108 && missilesenemigos.position.X <= -1138 && currentGameState == GameState.LEVEL04)
            {

                // LEVEL04 near side: for Z at or above -4108, this test takes X at or below -1138
                // and the next takes X at or above -20. Only X strictly between -1138 and -20
                // stays open there.
                missilesenemigos.position = tankposition;
                missilesenemigos.alive = false;
                controlfire = 250;
            }

            if (missilesenemigos.position.Z >= -4108 && missilesenemigos.position.X >= -20 && currentGameState == GameState.LEVEL04)
            {
                missilesenemigos.position = tankposition;
                missilesenemigos.alive = false;
                controlfire = 250;
            }

            if (missilesenemigos.position.Z <= -12801 && currentGameState == GameState.LEVEL04)
            {
                // LEVEL04 far bound: any Z at or below -12801 retires the shell.
                missilesenemigos.position = tankposition;
                missilesenemigos.alive = false;
                controlfire = 250;
            }

            //escena LEVEL02:

            if (missilesenemigos.position.Z <= -1086 && missilesenemigos.position.Z >= -2181 && missilesenemigos.position.X <= 1573 && currentGameState == GameState.LEVEL02)
            {
                // LEVEL02 band: Z from -2181 to -1086 with X up to 1573, with no lower X bound.
                missilesenemigos.position = tankposition;
                missilesenemigos.alive = false;
                controlfire = 250;            
            }

            if (missilesenemigos.position.Z >= -10026 && missilesenemigos.position.Z <= -2181  && missilesenemigos.position.X >= -3026 && missilesenemigos.position.X <= 5677 && currentGameState == GameState.LEVEL02)
            {
                // This shares the Z -2181 edge with the test above. A shell at exactly Z -2181, X
                // 0 satisfies both and is reset twice with the same values.
                missilesenemigos.position = tankposition;

                missilesenemigos.alive = false;
                controlfire = 250;
            }

            if (missilesenemigos.position.Z >= -7389 && missilesenemigos.position.Z <= -4726 && missilesenemigos.position.X >= -8217 && missilesenemigos.position.X <= 12276 && currentGameState == GameState.LEVEL02)
            {
                // This has the widest X range here, -8217 to 12276, over Z -7389 to -4726, and it
                // overlaps the rectangle above. Where both hold, the second reset repeats the
                // first.
                missilesenemigos.position = tankposition;
                missilesenemigos.alive = false;
                controlfire = 250;
            }

            //escena LEVEL01;

            if (missilesenemigos.position.Z >= -5825 && missilesenemigos.position.Z <= -3185 && missilesenemigos.position.X >= -9694 && missilesenemigos.position.X <= -280 && currentGameState == GameState.LEVEL01)
            {
                // LEVEL01 area: X -9694 to -280, Z -5825 to -3185. The other LEVEL01 rectangles
                // come later, after the LEVEL00 tests.
                missilesenemigos.position = tankposition;
                missilesenemigos.alive = false;
                controlfire = 250;
            }

            if(missilesenemigos.position.X <= -10000 && currentGameState == GameState.LEVEL01)
            {
                // In LEVEL01, any X at or below -10000 retires the shell, whatever Z is.
                missilesenemigos.position = tankposition;
                missilesenemigos.alive = false;
                controlfire = 250;
            }

            //escena LEVEL00;

            if (missilesenemigos.position.Z >= -11439 && missilesenemigos.position.Z <= -1318 && missilesenemigos.position.X >= -2936 && missilesenemigos.position.X <= -1252 && currentGameState == GameState.LEVEL00)
            {
                // LEVEL00 narrow strip: X -2936 to -1252 over a long Z span, -11439 to -1318.
                missilesenemigos.position = tankposition;
                missilesenemigos.alive = false;
                controlfire = 250;
            }

            if (missilesenemigos.position.Z >= -9206 && missilesenemigos.position.Z <= -4712 && missilesenemigos.position.X >= -10372 && missilesenemigos.position.X <= -7662 && currentGameState == GameState.LEVEL00)
            {
                // Second LEVEL00 rectangle: X -10372 to -7662, Z -9206 to -4712.
                missilesenemigos.position = tankposition;
                missilesenemigos.alive = false;
                controlfire = 250;
            }

            if (missilesenemigos.position.Z <= -177 && missilesenemigos.position.X >= -19020 && missilesenemigos.position.X <= -14612 && currentGameState == GameState.LEVEL00)
            {
                // There is no far Z bound here, so any depth beyond -177 counts within X -19020 to
                // -14612.
                missilesenemigos.position = tankposition;
                missilesenemigos.alive = false;
                controlfire = 250;
            }

            //escena LEVEL01;

            if (missilesenemigos.position.Z <= -9488 && missilesenemigos.position.Z >= -11071 && missilesenemigos.position.X >= -3706 && missilesenemigos.position.X <= -825 && currentGameState == GameState.LEVEL01)
            {
                // The two remaining LEVEL01 rectangles share the Z band -11071 to -9488 and differ
                // only in X: -3706 to -825 here, -9669 to -6954 next.
                missilesenemigos.position = tankposition;
                missilesenemigos.alive = false;
                controlfire = 250;
            }

            if (missilesenemigos.position.Z <= -9488 && missilesenemigos.position.Z >= -11071 && missilesenemigos.position.X >= -9669 && missilesenemigos.position.X <= -6954 && currentGameState == GameState.LEVEL01)
            {
                missilesenemigos.position = tankposition;
                missilesenemigos.alive = false;
                controlfire = 250;
            }

            //escena LEVEL03:

            if (missilesenemigos.position.X >= 12367 && missilesenemigos.position.X <= 15058 && missilesenemigos.position.Z >= -11927 && missilesenemigos.position.Z <= -10563 && currentGameState == GameState.LEVEL03)
            {
                // LEVEL03 has five closed rectangles followed by four one- or two-sided bounds. A
                // shell at X 13000, Z -11000 is caught by this first rectangle.
                missilesenemigos.position = tankposition;
                missilesenemigos.alive = false;
                controlfire = 250;
            }
            if (missilesenemigos.position.X >= 5813 && missilesenemigos.position.X <= 8497 && missilesenemigos.position.Z >= -17682 && missilesenemigos.position.Z <= -16408 && currentGameState == GameState.LEVEL03)
            {
                missilesenemigos.position = tankposition;
                missilesenemigos.alive = false;
                controlfire = 250;
            }
            if (missilesenemigos.position.X >= -485 && missilesenemigos.position.X <= 2465 && missilesenemigos.position.Z >= -14668 && missilesenemigos.position.Z <= -13297 && currentGameState == GameState.LEVEL03)
            {
                missilesenemigos.position = tankposition;
                missilesenemigos.alive = false;
                controlfire = 250;
            }
            if (missilesenemigos.position.X >= -658 && missilesenemigos.position.X <= 2000 && missilesenemigos.position.Z >= -22945 && missilesenemigos.position.Z <= -21534 && currentGameState == GameState.LEVEL03)
            {
                missilesenemigos.position = tankposition;
                missilesenemigos.alive = false;
                controlfire = 250;
            }
            if (missilesenemigos.position.X >= 8884 && missilesenemigos.position.X <= 13050 && missilesenemigos.position.Z >= -23742 && missilesenemigos.position.Z <= -21027 && currentGameState == GameState.LEVEL03)
            {
                missilesenemigos.position = tankposition;
                missilesenemigos.alive = false;
                controlfire = 250;
            }
            if (missilesenemigos.position.X <= -1000 && currentGameState == GameState.LEVEL03)
            {
                // The last four LEVEL03 tests are: X at or below -1000, X at or above 16200, Z at
                // or below -20500, and a combined Z and X bound.
                missilesenemigos.position = tankposition;
                missilesenemigos.alive = false;
                controlfire = 250;
            }
            if (missilesenemigos.position.X >= 16200 && currentGameState == GameState.LEVEL03)
            {
                missilesenemigos.position = tankposition;
                missilesenemigos.alive = false;
                controlfire = 250;
            }
            if (missilesenemigos.position.Z <= -20500 && currentGameState == GameState.LEVEL03)
            {
                missilesenemigos.position = tankposition;
                missilesenemigos.alive = false;
                controlfire = 250;
            }
            if (missilesenemigos.position.Z >= -7000 && missilesenemigos.position.X <= 7857 && currentGameState == GameState.LEVEL03)
            {
                // A shell at X 5000, Z -6000 meets both parts and is retired. At X 9000, Z -6000
                // it is not.
                missilesenemigos.position = tankposition;
                missilesenemigos.alive = false;
                controlfire = 250;
            }


            //missiles colisiones

            if (Vector3.Distance(missilesenemigos.position, tankpositiondamage) < 350)
            {
                // Each of the four damage points has a 350-unit radius, larger than the 200-unit
                // camera radius. Reaching one retires the shell with controlfire 250 but changes
                // neither health nor armadura.
                missilesenemigos.alive = false;
                controlfire = 250;
                missilesenemigos.position = tankposition;
            }

            if (Vector3.Distance(missilesenemigos.position, tankpositiondamage1) < 350)
            {
                // This repeats the test for tankpositiondamage1. Each of these four tests writes
                // the same three values, so more than one firing gives the same final state.
                missilesenemigos.alive = false;
                controlfire = 250;
                missilesenemigos.position = tankposition;
            }

            if (Vector3.Distance(missilesenemigos.position, tankpositiondamage2) < 350)
            {
                missilesenemigos.alive = false;
                controlfire = 250;
                missilesenemigos.position = tankposition;
            }

            if (Vector3.Distance(missilesenemigos.position, tankpositiondamage3) < 350)
            {
                missilesenemigos.alive = false;
                controlfire = 250;
                missilesenemigos.position = tankposition;
            }

        }

        /// <summary>
        /// Runs the same sequence as TestCollisioncamera for a second shell, with
        /// colisioninstancia1 as the hit sound and tankposition1 as the hit-branch reset point. Its
        /// zone bounds match the first method's for every level but appear in a different order.
        /// </summary>
        void TestCollisioncamera1(GameObject missilesenemigos1)
        {
            // Same 200-unit radius from the camera position as in the first method.
            if (Vector3.Distance(camera.Position, missilesenemigos1.position) < 200)
            {
                if (currentdificultadjuego == Dificultadjuego.Easy)
                {
                    // Damage matches the first method: 3 and 4 on Easy, 5 and 6 on Normal, 8 and 8
                    // on Hard. If both methods detect a hit in one frame on Hard, health drops by
                    // 16.
                    health = health - 3;
                    controlhumo = 110;
                    armadura = armadura - 4;
                    missilesenemigos1.alive = false;
                    // The hit sound here is colisioninstancia1, not the first method's
                    // colisioninstancia.
                    colisioninstancia1.Play();
                    controlfire = 250;
                    missilesenemigos1.position = tankposition1;
                    controlmetrallaa = 100;

                }
                else if (currentdificultadjuego == Dificultadjuego.Normal)
                {

                    health = health - 5;
                    controlhumo = 110;
                    armadura = armadura - 6;
                    missilesenemigos1.alive = false;
                    colisioninstancia1.Play();
                    controlfire = 210;
                    missilesenemigos1.position = tankposition1;
                    controlmetrallaa = 100;

                }
                else if (currentdificultadjuego == Dificultadjuego.Hard)
                {

                    health = health - 8;
                    controlhumo = 110;
                    armadura = armadura - 8;
                    missilesenemigos1.alive = false;
                    colisioninstancia1.Play();
                    controlfire = 180;
                    missilesenemigos1.position = tankposition1;
                    controlmetrallaa = 100;

                }
                // As in the first method, this is set for any hit, outside the difficulty
                // branches.
                controlvibration = 100;
            }

            // This uses the same cañontanqueinstance as the first method. If one method starts it
            // in a frame, the other sees it is no longer Stopped and skips it.
            if ((Vector3.Distance(camera.Position, missilesenemigos1.position) <= 4000) && (Vector3.Distance(camera.Position, missilesenemigos1.position) >= 2000) == true && cañontanqueinstance.State == SoundState.Stopped && tiempobombardeo.Seconds > 2)
            {

                cañontanqueinstance.Play();

            }

            //escena LEVEL05:

            if (missilesenemigos1.position.Z <= -13900 && currentGameState == GameState.LEVEL05)
            {

                missilesenemigos1.position = tankposition1;
                missilesenemigos1.alive = false;
                // LEVEL05 far bound at Z -13900, the same as in the first method.
                controlfire = 250;
            }

            //escena LEVEL06:

            if (missilesenemigos1.position.Z >= -3000 && missilesenemigos1.position.X <= 437 && missilesenemigos1.position.X >= -416 && currentGameState == GameState.LEVEL06)
            {
                missilesenemigos1.position = tankposition;

                // Same LEVEL06 area as the first method, tested here between two LEVEL05 tests.
                missilesenemigos1.alive = false;
                controlfire = 250;
            }

            if (missilesenemigos1.position.Z >= -9433 && missilesenemigos1.position.Z <= -5464 && missilesenemigos1.position.X >= 7208 && currentGameState == GameState.LEVEL05)
            {

                missilesenemigos1.position = tankposition1;
                missilesenemigos1.alive = false;
                // LEVEL05 area open on the +X side from X 7208, over Z -9433 to -5464.
                controlfire = 250;

            }

            if (missilesenemigos1.position.Z >= -2750 && missilesenemigos1.position.X <= 7112 && missilesenemigos1.position.X >= 3822 && currentGameState == GameState.LEVEL05)
            {
                missilesenemigos1.position = tankposition1;
                missilesenemigos1.alive = false;
                controlfire = 250;

            }


            if (missilesenemigos1.position.Z >= -9326 && missilesenemigos1.position.Z <= -5377 && missilesenemigos1.position.X <= 14 && currentGameState == GameState.LEVEL05)
            {
                missilesenemigos1.position = tankposition1;

                missilesenemigos1.alive = false;
                controlfire = 250;

            }


            //escena LEVEL03:

            if (missilesenemigos1.position.X >= 12367 && missilesenemigos1.position.X <= 15058 && missilesenemigos1.position.Z >= -11927 && missilesenemigos1.position.Z <= -10563 && currentGameState == GameState.LEVEL03)
            {
                missilesenemigos1.position = tankposition1;
                missilesenemigos1.alive = false;
                // The LEVEL03 rectangles and bounds that follow repeat the first method's exactly.
                controlfire = 250;
            }
            if (missilesenemigos1.position.X >= 5813 && missilesenemigos1.position.X <= 8497 && missilesenemigos1.position.Z >= -17682 && missilesenemigos1.position.Z <= -16408 && currentGameState == GameState.LEVEL03)
            {
                missilesenemigos1.position = tankposition1;
                missilesenemigos1.alive = false;
                controlfire = 250;
            }
            if (missilesenemigos1.position.X >= -485 && missilesenemigos1.position.X <= 2465 && missilesenemigos1.position.Z >= -14668 && missilesenemigos1.position.Z <= -13297 && currentGameState == GameState.LEVEL03)
            {
                missilesenemigos1.position = tankposition1;
                missilesenemigos1.alive = false;
                controlfire = 250;
            }
            if (missilesenemigos1.position.X >= -658 && missilesenemigos1.position.X <= 2000 && missilesenemigos1.position.Z >= -22945 && missilesenemigos1.position.Z <= -21534 && currentGameState == GameState.LEVEL03)
            {
                missilesenemigos1.position = tankposition1;

                missilesenemigos1.alive = false;
                controlfire = 250;
            }
            if (missilesenemigos1.position.X >= 8884 && missilesenemigos1.position.X <= 13050 && missilesenemigos1.position.Z >= -23742 && missilesenemigos1.position.Z <= -21027 && currentGameState == GameState.LEVEL03)
            {
                missilesenemigos1.position = tankposition1;
                missilesenemigos1.alive = false;
                controlfire = 250;
            }
            if (missilesenemigos1.position.X <= -1000 && currentGameState == GameState.LEVEL03)
            {

                missilesenemigos1.position = tankposition1;
                missilesenemigos1.alive = false;
                controlfire = 250;
            }
            if (missilesenemigos1.position.X >= 16200 && currentGameState == GameState.LEVEL03)
            {
                missilesenemigos1.position = tankposition1;
                missilesenemigos1.alive = false;
                controlfire = 250;
            }
            if (missilesenemigos1.position.Z <= -20500 && currentGameState == GameState.LEVEL03)
            {
                missilesenemigos1.position = tankposition1;
                missilesenemigos1.alive = false;
                controlfire = 250;
            }
            if (missilesenemigos1.position.Z >= -7000 && missilesenemigos1.position.X <= 7857 && currentGameState == GameState.LEVEL03)
            {
                missilesenemigos1.position = tankposition1;
                missilesenemigos1.alive = false;
                // Retires anything with Z at or above -7000 and X at or below 7857.
                controlfire = 250;
            }

            //escena LEVEL04;

            if (missilesenemigos1.position.Z >= -4108 && missilesenemigos1.position.X <= -1138 && currentGameState == GameState.LEVEL04)
            {

                missilesenemigos1.position = tankposition;
                missilesenemigos1.alive = false;
                // LEVEL04 uses the same gap as the first method: only X strictly between -1138 and
                // -20 stays open for Z at or above -4108.
                controlfire = 250;
            }

            if (missilesenemigos1.position.Z >= -4108 && missilesenemigos1.position.X >= -20 && currentGameState == GameState.LEVEL04)
            {
                missilesenemigos1.position = tankposition;
                missilesenemigos1.alive = false;
                controlfire = 250;
            }

            if (missilesenemigos1.position.Z <= -12801 && currentGameState == GameState.LEVEL04)
            {
                missilesenemigos1.position = tankposition;
                missilesenemigos1.alive = false;
                // LEVEL04 far bound at Z -12801.
                controlfire = 250;
            }


            //escena LEVEL02:

            if (missilesenemigos1.position.Z <= -1086 && missilesenemigos1.position.Z >= -2181 && missilesenemigos1.position.X <= 1573 && currentGameState == GameState.LEVEL02)
            {
                missilesenemigos1.position = tankposition;
                missilesenemigos1.alive = false;
                // The three LEVEL02 rectangles below match the first method's.
                controlfire = 250;
            }

            if (missilesenemigos1.position.Z >= -10026 && missilesenemigos1.position.Z <= -2181 && missilesenemigos1.position.X >= -3026 && missilesenemigos1.position.X <= 5677 && currentGameState == GameState.LEVEL02)
            {
                missilesenemigos1.position = tankposition;

                missilesenemigos1.alive = false;
                controlfire = 250;
            }

            if (missilesenemigos1.position.Z >= -7389 && missilesenemigos1.position.Z <= -4726 && missilesenemigos1.position.X >= -8217 && missilesenemigos1.position.X <= 12276 && currentGameState == GameState.LEVEL02)
            {
                missilesenemigos1.position = tankposition;
                missilesenemigos1.alive = false;
                controlfire = 250;
            }

            //escena LEVEL01;

            if (missilesenemigos1.position.Z >= -5825 && missilesenemigos1.position.Z <= -3185 && missilesenemigos1.position.X >= -9694 && missilesenemigos1.position.X <= -280 && currentGameState == GameState.LEVEL01)
            {
                missilesenemigos1.position = tankposition1;
                missilesenemigos1.alive = false;
                // The four LEVEL01 tests are grouped together here, unlike in the first method.
                controlfire = 250;
            }

            if (missilesenemigos1.position.X <= -10000 && currentGameState == GameState.LEVEL01)
            {
                missilesenemigos1.position = tankposition;

                missilesenemigos1.alive = false;
                controlfire = 250;
            }

            if (missilesenemigos1.position.Z <= -9488 && missilesenemigos1.position.Z >= -11071 && missilesenemigos1.position.X >= -3706 && missilesenemigos1.position.X <= -825 && currentGameState == GameState.LEVEL01)
            {
                missilesenemigos1.position = tankposition;

                missilesenemigos1.alive = false;
                controlfire = 250;
            }

            if (missilesenemigos1.position.Z <= -9488 && missilesenemigos1.position.Z >= -11071 && missilesenemigos1.position.X >= -9669 && missilesenemigos1.position.X <= -6954 && currentGameState == GameState.LEVEL01)
            {
                missilesenemigos1.position = tankposition;

                missilesenemigos1.alive = false;
                controlfire = 250;
            }
            //escena LEVEL00;

            if (missilesenemigos1.position.Z >= -11439 && missilesenemigos1.position.Z <= -1318 && missilesenemigos1.position.X >= -2936 && missilesenemigos1.position.X <= -1252 && currentGameState == GameState.LEVEL00)
            {
                missilesenemigos1.position = tankposition1;
                missilesenemigos1.alive = false;
                // The three LEVEL00 areas below match the first method's.
                controlfire = 250;
            }

            if (missilesenemigos1.position.Z >= -9206 && missilesenemigos1.position.Z <= -4712 && missilesenemigos1.position.X >= -10372 && missilesenemigos1.position.X <= -7662 && currentGameState == GameState.LEVEL00)
            {
                missilesenemigos1.position = tankposition1;
                missilesenemigos1.alive = false;
                controlfire = 250;
            }

            if (missilesenemigos1.position.Z <= -177 && missilesenemigos1.position.X >= -19020 && missilesenemigos1.position.X <= -14612 && currentGameState == GameState.LEVEL00)
            {
                missilesenemigos1.position = tankposition1;
                missilesenemigos1.alive = false;
                controlfire = 250;
            }



            //missiles colisiones

            if (Vector3.Distance(missilesenemigos1.position, tankpositiondamage1) < 350)
            {
                missilesenemigos1.alive = false;
                controlfire = 250;
                // The same four 350-unit damage points, tested starting with tankpositiondamage1
                // and ending with tankpositiondamage.
                missilesenemigos1.position = tankposition1;
            }

            if (Vector3.Distance(missilesenemigos1.position, tankpositiondamage2) < 350)
            {
                missilesenemigos1.alive = false;
                controlfire = 250;
                missilesenemigos1.position = tankposition1;
            }

            if (Vector3.Distance(missilesenemigos1.position, tankpositiondamage3) < 350)
            {
                missilesenemigos1.alive = false;
                controlfire = 250;
                missilesenemigos1.position = tankposition1;
            }
            if (Vector3.Distance(missilesenemigos1.position, tankpositiondamage) < 350)
            {
                missilesenemigos1.alive = false;
                controlfire = 250;
                // After this last test, the shell is either untouched or parked at a reset point
                // with alive false.
                missilesenemigos1.position = tankposition1;
            }
        }
        

        

    }
}
