/*
 * Decides what happens to enemy projectiles as they move. The methods that take missilesenemigos2
 * and missilesenemigos3 test a projectile against the player's camera, against per-level
 * rectangles of world space and against four tank damage points. The four methods that take the
 * enemymetralla objects test only against the camera. A projectile that hits anything is marked
 * not alive and moved back onto a launcher position. Camera hits also lower health and armadura by
 * amounts chosen from currentdificultadjuego, and set the shared controlhumo, controlfire and
 * controlmetrallaa fields (plus controlvibration for the two shell methods). All tests are
 * independent ifs rather than else-ifs, so once a projectile has been reset, every later test in
 * that call sees it at its launcher position, not where it struck.
 */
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
        /// <summary>
        /// Runs three stages in order for missilesenemigos2: the player hit within 200 units of
        /// camera.Position, then cañontanqueinstance playback when the shell is 2000 to 4000 units
        /// from the camera, then zone and tank-proximity resets. A camera hit has already moved the
        /// shell to tankposition2, so the sound and zone tests that follow measure from that point.
        /// The sound also needs cañontanqueinstance to be Stopped and tiempobombardeo.Seconds to be
        /// above 2, so it never restarts a clip that is still playing.
        /// </summary>
        private void TestCollisioncamera2(GameObject missilesenemigos2)
        {
            //camara
            if (Vector3.Distance(camera.Position, missilesenemigos2.position) < 200)
            {
                // At most one of the three difficulty blocks matches, because each compares the
                // same field against a different value. If none matches, a hit only sets
                // controlvibration below.
                if (currentdificultadjuego == Dificultadjuego.Easy)
                {
                    // Easy takes 3 health and 4 armadura per hit. Nothing here clamps either
                    // value, so health of 2 becomes -1.
                    health -= 3;
                    // controlhumo is 110 and controlmetrallaa is 100 at every difficulty; only the
                    // health, armadura and controlfire numbers scale.
                    controlhumo = 110;
                    armadura -= 4;
                    // Killing and relocating the shell in one step stops it from matching this
                    // 200-unit test again on the next call, unless tankposition2 itself lies
                    // within 200 units of the camera.
                    missilesenemigos2.alive = false;
                    colisioninstancia2.Play();
                    // controlfire is 250 on Easy, 210 on Normal and 180 on Hard. Every zone and
                    // tank block below writes 250, so if the reset position matches one of them
                    // later in this same call, the lower value is overwritten.
                    controlfire = 250;
                    missilesenemigos2.position = tankposition2;
                    controlmetrallaa = 100;

                }
                if (currentdificultadjuego == Dificultadjuego.Normal)
                {
                    // Normal takes 5 health and 6 armadura per hit.
                    health -= 5;
                    controlhumo = 110;
                    armadura -= 6;
                    missilesenemigos2.alive = false;
                    colisioninstancia2.Play();
                    controlfire = 210;
                    missilesenemigos2.position = tankposition2;
                    controlmetrallaa = 100;

                }
                if (currentdificultadjuego == Dificultadjuego.Hard)
                {
                    // Hard takes 8 health and 8 armadura, so health 100 drops to 92.
                    health -= 8;
                    controlhumo = 110;
                    armadura -= 8;
                    missilesenemigos2.alive = false;
                    colisioninstancia2.Play();
                    controlfire = 180;
                    missilesenemigos2.position = tankposition2;
                    controlmetrallaa = 100;

                }
                // Sits after and outside the difficulty blocks, so every camera hit sets it
                // whatever the difficulty.
                controlvibration = 100;


            }
            //sonidocañon de tanque
            if (Vector3.Distance(camera.Position, missilesenemigos2.position) <= 4000 && Vector3.Distance(camera.Position, missilesenemigos2.position) >= 2000 && cañontanqueinstance.State == SoundState.Stopped && tiempobombardeo.Seconds > 2)
                cañontanqueinstance.Play();

            //EXPLOSIONES DE MISILES
            if (missilesenemigos2.position.Z <= -13900 && currentGameState == GameState.LEVEL05)
            {
                // Each zone block moves the shell to a launcher point, marks it not alive and sets
                // controlfire to 250. Bounds are inclusive, only X and Z are tested, and each box
                // applies under a single GameState. This LEVEL05 test has no X limit, so a shell
                // at Z = -14000 and X = 500 is reset at any height.
                missilesenemigos2.position = tankposition2;
                missilesenemigos2.alive = false;
                controlfire = 250;
            }
            // LEVEL06 has one strip: X from -416 to 437 with Z at -3000 or greater, and no upper Z
            // limit.
            if (missilesenemigos2.position.Z >= -3000 && missilesenemigos2.position.X <= 437 && missilesenemigos2.position.X >= -416 && currentGameState == GameState.LEVEL06)
            {
                missilesenemigos2.position = tankposition2;
                missilesenemigos2.alive = false;
                controlfire = 250;
            }
            // Z from -9433 to -5464 with X at 7208 or more; X has no upper limit, so anything
            // beyond that edge is caught too.
            if (missilesenemigos2.position.Z >= -9433 && missilesenemigos2.position.Z <= -5464 && missilesenemigos2.position.X >= 7208 && currentGameState == GameState.LEVEL05)
            {
                missilesenemigos2.position = tankposition2;
                missilesenemigos2.alive = false;
                controlfire = 250;
            }
            // Z at -2750 or greater with X from 3822 to 7112.
            if (missilesenemigos2.position.Z >= -2750 && missilesenemigos2.position.X <= 7112 && missilesenemigos2.position.X >= 3822 && currentGameState == GameState.LEVEL05)
            {
                missilesenemigos2.position = tankposition2;
                missilesenemigos2.alive = false;
                controlfire = 250;
            }
            // Z from -9326 to -5377 with X at 14 or less, unbounded toward negative X.
            if (missilesenemigos2.position.Z >= -9326 && missilesenemigos2.position.Z <= -5377 && missilesenemigos2.position.X <= 14 && currentGameState == GameState.LEVEL05)
            {
                missilesenemigos2.position = tankposition2;
                missilesenemigos2.alive = false;
                controlfire = 250;
            }
            // The first five LEVEL03 boxes are closed on all four sides. A shell at (13000, y,
            // -11000) lies inside X 12367..15058 and Z -11927..-10563, so this block resets it.
            if (missilesenemigos2.position.X >= 12367 && missilesenemigos2.position.X <= 15058 && missilesenemigos2.position.Z >= -11927 && missilesenemigos2.position.Z <= -10563 && currentGameState == GameState.LEVEL03)
            {
                missilesenemigos2.position = tankposition2;
                missilesenemigos2.alive = false;
                controlfire = 250;
            }
            if (missilesenemigos2.position.X >= 5813 && missilesenemigos2.position.X <= 8497 && missilesenemigos2.position.Z >= -17682 && missilesenemigos2.position.Z <= -16408 && currentGameState == GameState.LEVEL03)
            {
                missilesenemigos2.position = tankposition2;
                missilesenemigos2.alive = false;
                controlfire = 250;
            }
            if (missilesenemigos2.position.X >= -485 && missilesenemigos2.position.X <= 2465 && missilesenemigos2.position.Z >= -14668 && missilesenemigos2.position.Z <= -13297 && currentGameState == GameState.LEVEL03)
            {
                missilesenemigos2.position = tankposition2;
                missilesenemigos2.alive = false;
                controlfire = 250;
            }
            if (missilesenemigos2.position.X >= -658 && missilesenemigos2.position.X <= 2000 && missilesenemigos2.position.Z >= -22945 && missilesenemigos2.position.Z <= -21534 && currentGameState == GameState.LEVEL03)
            {
                missilesenemigos2.position = tankposition2;
                missilesenemigos2.alive = false;
                controlfire = 250;
            }
            // Largest closed LEVEL03 box: X 8884..13050 and Z -23742..-21027.
            if (missilesenemigos2.position.X >= 8884 && missilesenemigos2.position.X <= 13050 && missilesenemigos2.position.Z >= -23742 && missilesenemigos2.position.Z <= -21027 && currentGameState == GameState.LEVEL03)
            {
                missilesenemigos2.position = tankposition2;
                missilesenemigos2.alive = false;
                controlfire = 250;
            }
            // The next three LEVEL03 tests are half-planes that ignore the other axis: X at -1000
            // or less, X at 16200 or more, and Z at -20500 or less.
            if (missilesenemigos2.position.X <= -1000 && currentGameState == GameState.LEVEL03)
            {
                missilesenemigos2.position = tankposition2;
                missilesenemigos2.alive = false;
                controlfire = 250;
            }
            if (missilesenemigos2.position.X >= 16200 && currentGameState == GameState.LEVEL03)
            {
                missilesenemigos2.position = tankposition2;
                missilesenemigos2.alive = false;
                controlfire = 250;
            }
            if (missilesenemigos2.position.Z <= -20500 && currentGameState == GameState.LEVEL03)
            {
                missilesenemigos2.position = tankposition2;
                missilesenemigos2.alive = false;
                controlfire = 250;
            }
            // Z at -7000 or greater combined with X at 7857 or less; a shell at (8000, y, -5000)
            // passes this test untouched.
            if (missilesenemigos2.position.Z >= -7000 && missilesenemigos2.position.X <= 7857 && currentGameState == GameState.LEVEL03)
            {
                missilesenemigos2.position = tankposition2;
                missilesenemigos2.alive = false;
                controlfire = 250;
            }
            // The LEVEL04 blocks reset to tankposition instead of tankposition2, so a shell caught
            // here restarts from that point.
            if (missilesenemigos2.position.Z >= -4108 && missilesenemigos2.position.X <= -1138 && currentGameState == GameState.LEVEL04)
            {
                missilesenemigos2.position = tankposition;
                missilesenemigos2.alive = false;
                controlfire = 250;
            }
            // With the previous block, this leaves only X strictly between -1138 and -20 uncaught
            // for Z at -4108 or greater.
            if (missilesenemigos2.position.Z >= -4108 && missilesenemigos2.position.X >= -20 && currentGameState == GameState.LEVEL04)
            {
                missilesenemigos2.position = tankposition;
                missilesenemigos2.alive = false;
                controlfire = 250;
            }
            // Everything at Z -12801 or less is caught on LEVEL04, regardless of X.
            if (missilesenemigos2.position.Z <= -12801 && currentGameState == GameState.LEVEL04)
            {
                missilesenemigos2.position = tankposition;
                missilesenemigos2.alive = false;
                controlfire = 250;
            }

            // LEVEL02 strip: Z from -2181 to -1086 with X at 1573 or less.
            if (missilesenemigos2.position.Z <= -1086 && missilesenemigos2.position.Z >= -2181 && missilesenemigos2.position.X <= 1573 && currentGameState == GameState.LEVEL02)
            {
                missilesenemigos2.position = tankposition2;
                missilesenemigos2.alive = false;
                controlfire = 250;
            }
            // This box and the next overlap; (0, y, -6000) lies in both. The second then tests the
            // already reset position, not the point of impact.
            if (missilesenemigos2.position.Z >= -10026 && missilesenemigos2.position.Z <= -2181 && missilesenemigos2.position.X >= -3026 && missilesenemigos2.position.X <= 5677 && currentGameState == GameState.LEVEL02)
            {
                missilesenemigos2.position = tankposition2;
                missilesenemigos2.alive = false;
                controlfire = 250;
            }
            if (missilesenemigos2.position.Z >= -7389 && missilesenemigos2.position.Z <= -4726 && missilesenemigos2.position.X >= -8217 && missilesenemigos2.position.X <= 12276 && currentGameState == GameState.LEVEL02)
            {
                missilesenemigos2.position = tankposition2;
                missilesenemigos2.alive = false;
                controlfire = 250;
            }
            // This LEVEL01 box resets to tankposition2, while the three LEVEL01 blocks after it
            // reset to tankposition.
            if (missilesenemigos2.position.Z >= -5825 && missilesenemigos2.position.Z <= -3185 && missilesenemigos2.position.X >= -9694 && missilesenemigos2.position.X <= -280 && currentGameState == GameState.LEVEL01)
            {
                missilesenemigos2.position = tankposition2;
                missilesenemigos2.alive = false;
                controlfire = 250;
            }
            // Any X at -10000 or less on LEVEL01, with no Z limit.
            if (missilesenemigos2.position.X <= -10000 && currentGameState == GameState.LEVEL01)
            {
                missilesenemigos2.position = tankposition;
                missilesenemigos2.alive = false;
                controlfire = 250;
            }
            // This box and the next share Z -11071..-9488 but cover different X ranges,
            // -3706..-825 and -9669..-6954. X strictly between -6954 and -3706 is left open.
            if (missilesenemigos2.position.Z <= -9488 && missilesenemigos2.position.Z >= -11071 && missilesenemigos2.position.X >= -3706 && missilesenemigos2.position.X <= -825 && currentGameState == GameState.LEVEL01)
            {
                missilesenemigos2.position = tankposition;
                missilesenemigos2.alive = false;
                controlfire = 250;
            }
            if (missilesenemigos2.position.Z <= -9488 && missilesenemigos2.position.Z >= -11071 && missilesenemigos2.position.X >= -9669 && missilesenemigos2.position.X <= -6954 && currentGameState == GameState.LEVEL01)
            {
                missilesenemigos2.position = tankposition;
                missilesenemigos2.alive = false;
                controlfire = 250;
            }

            // The LEVEL00 boxes all reset to tankposition2.
            if (missilesenemigos2.position.Z >= -11439 && missilesenemigos2.position.Z <= -1318 && missilesenemigos2.position.X >= -2936 && missilesenemigos2.position.X <= -1252 && currentGameState == GameState.LEVEL00)
            {
                missilesenemigos2.position = tankposition2;
                missilesenemigos2.alive = false;
                controlfire = 250;
            }
            if (missilesenemigos2.position.Z >= -9206 && missilesenemigos2.position.Z <= -4712 && missilesenemigos2.position.X >= -10372 && missilesenemigos2.position.X <= -7662 && currentGameState == GameState.LEVEL00)
            {
                missilesenemigos2.position = tankposition2;
                missilesenemigos2.alive = false;
                controlfire = 250;
            }
            // Z at -177 or less with no lower Z bound, and X from -19020 to -14612.
            if (missilesenemigos2.position.Z <= -177 && missilesenemigos2.position.X >= -19020 && missilesenemigos2.position.X <= -14612 && currentGameState == GameState.LEVEL00)
            {
                missilesenemigos2.position = tankposition2;
                missilesenemigos2.alive = false;
                controlfire = 250;
            }
            //EXPLOSIONES DE MISILES TANQUES
            if (Vector3.Distance(missilesenemigos2.position, tankpositiondamage2) < 350)
            {
                // Tank tests use a 350-unit radius, wider than the 200 used for the camera,
                // against four damage points. Each match repeats the same reset and controlfire
                // 250, so the order of the four tests does not change the result.
                missilesenemigos2.alive = false;
                controlfire = 250;
                missilesenemigos2.position = tankposition2;

            }
            // These tests run after the zone checks, so a shell already reset by a zone is
            // measured from tankposition2. If that point lies within 350 of a damage point, the
            // same reset simply runs again.
            if (Vector3.Distance(missilesenemigos2.position, tankpositiondamage) < 350)
            {
                missilesenemigos2.alive = false;
                controlfire = 250;
                missilesenemigos2.position = tankposition2;

            }
            if (Vector3.Distance(missilesenemigos2.position, tankpositiondamage1) < 350)
            {
                missilesenemigos2.alive = false;
                controlfire = 250;
                missilesenemigos2.position = tankposition2;

            }
            if (Vector3.Distance(missilesenemigos2.position, tankpositiondamage3) < 350)
            {
                missilesenemigos2.alive = false;
                controlfire = 250;
                missilesenemigos2.position = tankposition2;

            }
        }
        /// <summary>
        /// Runs the same stages as TestCollisioncamera2, using missilesenemigos3,
        /// colisioninstancia3 and tankposition3 as the reset point. The difficulty numbers and zone
        /// table match that method, including the blocks that reset to tankposition.
        /// </summary>
        private void TestCollisioncamera3(GameObject missilesenemigos3)//missilesenemigostanque3
        {
            //camara
            if (Vector3.Distance(camera.Position, missilesenemigos3.position) < 200)
            {
                if (currentdificultadjuego == Dificultadjuego.Easy)
                {
                    health -= 3;
                    controlhumo = 110;
                    armadura -= 4;
                    // From here on, every test in this call, including the cañontanqueinstance
                    // distance test, measures from tankposition3.
                    missilesenemigos3.alive = false;
                    colisioninstancia3.Play();
                    controlfire = 250;
                    missilesenemigos3.position = tankposition3;
                    controlmetrallaa = 100;

                }
                if (currentdificultadjuego == Dificultadjuego.Normal)
                {
                    health -= 5;
                    controlhumo = 110;
                    armadura -= 6;
                    missilesenemigos3.alive = false;
                    colisioninstancia3.Play();
                    // Normal's 210 survives only if no zone or tank block later in this call
                    // writes 250.
                    controlfire = 210;
                    missilesenemigos3.position = tankposition3;
                    controlmetrallaa = 100;

                }
                if (currentdificultadjuego == Dificultadjuego.Hard)
                {
                    health -= 8;
                    controlhumo = 110;
                    armadura -= 8;
                    missilesenemigos3.alive = false;
                    colisioninstancia3.Play();
                    controlfire = 180;
                    missilesenemigos3.position = tankposition3;
                    controlmetrallaa = 100;

                }
                // Applies to every camera hit, whatever the difficulty.
                controlvibration = 100;

            }
            //sonidocañon de tanque
            if (Vector3.Distance(camera.Position, missilesenemigos3.position) <= 4000 && Vector3.Distance(camera.Position, missilesenemigos3.position) >= 2000 && cañontanqueinstance.State == SoundState.Stopped && tiempobombardeo.Seconds > 2)
                cañontanqueinstance.Play();

            //EXPLOSIONES DE MISILES
            if (missilesenemigos3.position.Z <= -13900 && currentGameState == GameState.LEVEL05)
            {
                // These zones repeat those in TestCollisioncamera2 bound for bound, so a change to
                // a level's layout has to be made in both methods to keep the two shell types
                // consistent.
                missilesenemigos3.position = tankposition3;
                missilesenemigos3.alive = false;
                controlfire = 250;
            }
            if (missilesenemigos3.position.Z >= -3000 && missilesenemigos3.position.X <= 437 && missilesenemigos3.position.X >= -416 && currentGameState == GameState.LEVEL06)
            {
                missilesenemigos3.position = tankposition3;
                missilesenemigos3.alive = false;
                controlfire = 250;
            }
            if (missilesenemigos3.position.Z >= -9433 && missilesenemigos3.position.Z <= -5464 && missilesenemigos3.position.X >= 7208 && currentGameState == GameState.LEVEL05)
            {
                missilesenemigos3.position = tankposition3;
                missilesenemigos3.alive = false;
                controlfire = 250;
            }
            if (missilesenemigos3.position.Z >= -2750 && missilesenemigos3.position.X <= 7112 && missilesenemigos3.position.X >= 3822 && currentGameState == GameState.LEVEL05)
            {
                missilesenemigos3.position = tankposition3;
                missilesenemigos3.alive = false;
                controlfire = 250;
            }
            if (missilesenemigos3.position.Z >= -9326 && missilesenemigos3.position.Z <= -5377 && missilesenemigos3.position.X <= 14 && currentGameState == GameState.LEVEL05)
            {
                missilesenemigos3.position = tankposition3;
                missilesenemigos3.alive = false;
                controlfire = 250;
            }
            if (missilesenemigos3.position.X >= 12367 && missilesenemigos3.position.X <= 15058 && missilesenemigos3.position.Z >= -11927 && missilesenemigos3.position.Z <= -10563 && currentGameState == GameState.LEVEL03)
            {
                missilesenemigos3.position = tankposition3;
                missilesenemigos3.alive = false;
                controlfire = 250;
            }
            if (missilesenemigos3.position.X >= 5813 && missilesenemigos3.position.X <= 8497 && missilesenemigos3.position.Z >= -17682 && missilesenemigos3.position.Z <= -16408 && currentGameState == GameState.LEVEL03)
            {
                missilesenemigos3.position = tankposition3;
                missilesenemigos3.alive = false;
                controlfire = 250;
            }
            if (missilesenemigos3.position.X >= -485 && missilesenemigos3.position.X <= 2465 && missilesenemigos3.position.Z >= -14668 && missilesenemigos3.position.Z <= -13297 && currentGameState == GameState.LEVEL03)
            {
                missilesenemigos3.position = tankposition3;
                missilesenemigos3.alive = false;
                controlfire = 250;
            }
            if (missilesenemigos3.position.X >= -658 && missilesenemigos3.position.X <= 2000 && missilesenemigos3.position.Z >= -22945 && missilesenemigos3.position.Z <= -21534 && currentGameState == GameState.LEVEL03)
            {
                missilesenemigos3.position = tankposition3;
                missilesenemigos3.alive = false;
                controlfire = 250;
            }
            if (missilesenemigos3.position.X >= 8884 && missilesenemigos3.position.X <= 13050 && missilesenemigos3.position.Z >= -23742 && missilesenemigos3.position.Z <= -21027 && currentGameState == GameState.LEVEL03)
            {
                missilesenemigos3.position = tankposition3;
                missilesenemigos3.alive = false;
                controlfire = 250;
            }
            if (missilesenemigos3.position.X <= -1000 && currentGameState == GameState.LEVEL03)
            {
                missilesenemigos3.position = tankposition3;
                missilesenemigos3.alive = false;
                controlfire = 250;
            }
            if (missilesenemigos3.position.X >= 16200 && currentGameState == GameState.LEVEL03)
            {
                missilesenemigos3.position = tankposition3;
                missilesenemigos3.alive = false;
                controlfire = 250;
            }
            if (missilesenemigos3.position.Z <= -20500 && currentGameState == GameState.LEVEL03)
            {
                missilesenemigos3.position = tankposition3;
                missilesenemigos3.alive = false;
                controlfire = 250;
            }
            if (missilesenemigos3.position.Z >= -7000 && missilesenemigos3.position.X <= 7857 && currentGameState == GameState.LEVEL03)
            {
                missilesenemigos3.position = tankposition3;
                missilesenemigos3.alive = false;
                controlfire = 250;
            }
            if (missilesenemigos3.position.Z >= -4108 && missilesenemigos3.position.X <= -1138 && currentGameState == GameState.LEVEL04)
            {
                // As in the other shell method, LEVEL04 and three of the LEVEL01 blocks reset to
                // tankposition rather than tankposition3.
                missilesenemigos3.position = tankposition;
                missilesenemigos3.alive = false;
                controlfire = 250;
            }
            if (missilesenemigos3.position.Z >= -4108 && missilesenemigos3.position.X >= -20 && currentGameState == GameState.LEVEL04)
            {
                missilesenemigos3.position = tankposition;
                missilesenemigos3.alive = false;
                controlfire = 250;
            }
            if (missilesenemigos3.position.Z <= -12801 && currentGameState == GameState.LEVEL04)
            {
                missilesenemigos3.position = tankposition;
                missilesenemigos3.alive = false;
                controlfire = 250;
            }

            if (missilesenemigos3.position.Z <= -1086 && missilesenemigos3.position.Z >= -2181 && missilesenemigos3.position.X <= 1573 && currentGameState == GameState.LEVEL02)
            {
                missilesenemigos3.position = tankposition3;
                missilesenemigos3.alive = false;
                controlfire = 250;
            }
            if (missilesenemigos3.position.Z >= -10026 && missilesenemigos3.position.Z <= -2181 && missilesenemigos3.position.X >= -3026 && missilesenemigos3.position.X <= 5677 && currentGameState == GameState.LEVEL02)
            {
                missilesenemigos3.position = tankposition3;
                missilesenemigos3.alive = false;
                controlfire = 250;
            }
            if (missilesenemigos3.position.Z >= -7389 && missilesenemigos3.position.Z <= -4726 && missilesenemigos3.position.X >= -8217 && missilesenemigos3.position.X <= 12276 && currentGameState == GameState.LEVEL02)
            {
                missilesenemigos3.position = tankposition3;
                missilesenemigos3.alive = false;
                controlfire = 250;
            }
            if (missilesenemigos3.position.Z >= -5825 && missilesenemigos3.position.Z <= -3185 && missilesenemigos3.position.X >= -9694 && missilesenemigos3.position.X <= -280 && currentGameState == GameState.LEVEL01)
            {
                missilesenemigos3.position = tankposition3;
                missilesenemigos3.alive = false;
                controlfire = 250;
            }
            if (missilesenemigos3.position.X <= -10000 && currentGameState == GameState.LEVEL01)
            {
                // Any X at -10000 or less on LEVEL01 resets to tankposition.
                missilesenemigos3.position = tankposition;
                missilesenemigos3.alive = false;
                controlfire = 250;
            }
            if (missilesenemigos3.position.Z <= -9488 && missilesenemigos3.position.Z >= -11071 && missilesenemigos3.position.X >= -3706 && missilesenemigos3.position.X <= -825 && currentGameState == GameState.LEVEL01)
            {
                missilesenemigos3.position = tankposition;
                missilesenemigos3.alive = false;
                controlfire = 250;
            }
            if (missilesenemigos3.position.Z <= -9488 && missilesenemigos3.position.Z >= -11071 && missilesenemigos3.position.X >= -9669 && missilesenemigos3.position.X <= -6954 && currentGameState == GameState.LEVEL01)
            {
                missilesenemigos3.position = tankposition;
                missilesenemigos3.alive = false;
                controlfire = 250;
            }

            if (missilesenemigos3.position.Z >= -11439 && missilesenemigos3.position.Z <= -1318 && missilesenemigos3.position.X >= -2936 && missilesenemigos3.position.X <= -1252 && currentGameState == GameState.LEVEL00)
            {
                missilesenemigos3.position = tankposition3;
                missilesenemigos3.alive = false;
                controlfire = 250;
            }
            if (missilesenemigos3.position.Z >= -9206 && missilesenemigos3.position.Z <= -4712 && missilesenemigos3.position.X >= -10372 && missilesenemigos3.position.X <= -7662 && currentGameState == GameState.LEVEL00)
            {
                missilesenemigos3.position = tankposition3;
                missilesenemigos3.alive = false;
                controlfire = 250;
            }
            if (missilesenemigos3.position.Z <= -177 && missilesenemigos3.position.X >= -19020 && missilesenemigos3.position.X <= -14612 && currentGameState == GameState.LEVEL00)
            {
                missilesenemigos3.position = tankposition3;
                missilesenemigos3.alive = false;
                controlfire = 250;
            }
            //EXPLOSIONES DE MISILES TANQUES
            if (Vector3.Distance(missilesenemigos3.position, tankpositiondamage3) < 350)
            {
                // Damage points are tested here in the order damage3, damage, damage1, damage2.
                // Every match writes the same values, so the order has no effect.
                missilesenemigos3.alive = false;
                controlfire = 250;
                missilesenemigos3.position = tankposition3;

            }
            if (Vector3.Distance(missilesenemigos3.position, tankpositiondamage) < 350)
            {
                missilesenemigos3.alive = false;
                controlfire = 250;
                missilesenemigos3.position = tankposition3;

            }
            if (Vector3.Distance(missilesenemigos3.position, tankpositiondamage1) < 350)
            {
                missilesenemigos3.alive = false;
                controlfire = 250;
                missilesenemigos3.position = tankposition3;

            }
            if (Vector3.Distance(missilesenemigos3.position, tankpositiondamage2) < 350)
            {
                missilesenemigos3.alive = false;
                controlfire = 250;
                missilesenemigos3.position = tankposition3;

            }
        }
        /// <summary>
        /// Handles the round passed as enemymetralla1. Only the 200-unit camera test runs: there
        /// are no zone, tank or sound checks, and controlvibration is not set. A hit takes 1, 2 or
        /// 3 health on Easy, Normal or Hard, plays soundefectoinstancia2 and moves the round to
        /// tankposition3.
        /// </summary>
        private void TestCollisioncamera4(GameObject enemymetralla1)
        {
            //camara
            if (Vector3.Distance(camera.Position, enemymetralla1.position) < 200)
            {
                if (currentdificultadjuego == Dificultadjuego.Easy)
                {
                    // health-- removes 1, while armadura drops by the same 4 as a shell hit on
                    // Easy. Only the health loss is lighter than for the shells, and the same
                    // holds at Normal (2 against 5) and Hard (3 against 8).
                    health--;
                    controlhumo = 110;
                    armadura -= 4;
                    enemymetralla1.alive = false;
                    soundefectoinstancia2.Play();
                    // No zone or tank test follows, so controlfire keeps the per-difficulty value
                    // set here: 250, 210 or 180.
                    controlfire = 250;
                    enemymetralla1.position = tankposition3;
                    controlmetrallaa = 50;
                    controlmetrallaa = 100;
                }
                if (currentdificultadjuego == Dificultadjuego.Normal)
                {
                    health -= 2;
                    controlhumo = 110;
                    armadura -= 6;
                    enemymetralla1.alive = false;
                    soundefectoinstancia2.Play();
                    controlfire = 210;
                    enemymetralla1.position = tankposition3;
                    controlmetrallaa = 50;
                    controlmetrallaa = 100;
                }
                if (currentdificultadjuego == Dificultadjuego.Hard)
                {
                    health -= 3;
                    controlhumo = 110;
                    armadura -= 8;
                    enemymetralla1.alive = false;
                    soundefectoinstancia2.Play();
                    controlfire = 180;
                    enemymetralla1.position = tankposition3;
                    controlmetrallaa = 50;
                    controlmetrallaa = 100;
                }
            }
        }
        /// <summary>
        /// Same camera-only handling as TestCollisioncamera4 for enemymetralla2, except the round
        /// returns to tankposition1.
        /// </summary>
        private void TestCollisioncamera5(GameObject enemymetralla2)
        {
            //camara
            if (Vector3.Distance(camera.Position, enemymetralla2.position) < 200)
            {
                if (currentdificultadjuego == Dificultadjuego.Easy)
                {
                    health--;
                    controlhumo = 110;
                    armadura -= 4;
                    enemymetralla2.alive = false;
                    soundefectoinstancia2.Play();
                    controlfire = 250;
                    // tankposition1 is the reset point only in this method. If it lies within 200
                    // units of the camera, the round counts as a hit again on the next call.
                    enemymetralla2.position = tankposition1;
                    controlmetrallaa = 100;
                }
                if (currentdificultadjuego == Dificultadjuego.Normal)
                {
                    health -= 2;
                    controlhumo = 110;
                    armadura -= 6;
                    enemymetralla2.alive = false;
                    soundefectoinstancia2.Play();
                    controlfire = 210;
                    enemymetralla2.position = tankposition1;
                    controlmetrallaa = 100;
                }
                if (currentdificultadjuego == Dificultadjuego.Hard)
                {
                    health -= 3;
                    controlhumo = 110;
                    armadura -= 8;
                    enemymetralla2.alive = false;
                    soundefectoinstancia2.Play();
                    controlfire = 180;
                    enemymetralla2.position = tankposition1;
                    controlmetrallaa = 100;
                }
            }
        }
        /// <summary>
        /// Same camera-only handling for enemymetralla3, resetting to tankposition2.
        /// </summary>
        private void TestCollisioncamera6(GameObject enemymetralla3)
        {
            //camara
            if (Vector3.Distance(camera.Position, enemymetralla3.position) < 200)
            {
                if (currentdificultadjuego == Dificultadjuego.Easy)
                {
                    health--;
                    controlhumo = 110;
                    armadura -= 4;
                    enemymetralla3.alive = false;
                    soundefectoinstancia2.Play();
                    controlfire = 250;
                    enemymetralla3.position = tankposition2;
                    controlmetrallaa = 100;

                }
                if (currentdificultadjuego == Dificultadjuego.Normal)
                {
                    health -= 2;
                    controlhumo = 110;
                    armadura -= 6;
                    enemymetralla3.alive = false;
                    soundefectoinstancia2.Play();
                    controlfire = 210;
                    enemymetralla3.position = tankposition2;
                    controlmetrallaa = 100;

                }
                if (currentdificultadjuego == Dificultadjuego.Hard)
                {
                    health -= 3;
                    controlhumo = 110;
                    armadura -= 8;
                    enemymetralla3.alive = false;
                    soundefectoinstancia2.Play();
                    controlfire = 180;
                    enemymetralla3.position = tankposition2;
                    controlmetrallaa = 100;

                }
            }
        }
        /// <summary>
        /// Same camera-only handling for enemymetralla4, resetting to tankposition3 as
        /// TestCollisioncamera4 does.
        /// </summary>
        private void TestCollisioncamera7(GameObject enemymetralla4)
        {
            //camara
            if (Vector3.Distance(camera.Position, enemymetralla4.position) < 200)
            {
                if (currentdificultadjuego == Dificultadjuego.Easy)
                {
                    health--;
                    controlhumo = 110;
                    armadura -= 4;
                    enemymetralla4.alive = false;
                    soundefectoinstancia2.Play();
                    controlfire = 250;
                    enemymetralla4.position = tankposition3;
                    controlmetrallaa = 100;
                }
                if (currentdificultadjuego == Dificultadjuego.Normal)
                {
                    health -= 2;
                    controlhumo = 110;
                    armadura -= 6;
                    enemymetralla4.alive = false;
                    soundefectoinstancia2.Play();
                    controlfire = 210;
                    enemymetralla4.position = tankposition3;
                    controlmetrallaa = 100;
                }
                if (currentdificultadjuego == Dificultadjuego.Hard)
                {
                    health -= 3;
                    controlhumo = 110;
                    armadura -= 8;
                    enemymetralla4.alive = false;
                    soundefectoinstancia2.Play();
                    controlfire = 180;
                    controlmetrallaa = 100;
                    // Writing controlmetrallaa before the position here changes nothing, since
                    // neither statement reads the other.
                    enemymetralla4.position = tankposition3;
                }
            }
        }
    }
}
