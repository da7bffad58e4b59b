/*
 * Runs the per-frame game update. While the system guide overlay is hidden, it reads input, steps
 * many shared countdown and fade counters, spawns explosion and smoke particles at the tank
 * positions, and advances the timers. Once a level state is running with controlpause9 at 100 and
 * at least one second of mission time has gone by, it calls the gameplay routines in a fixed
 * order. In trial mode, level 00 can end early and switch to the trial screen. After base.Update,
 * UpdateWeapon rebuilds the cannon's world matrix from the camera on every frame.
 */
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
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using ProjectMercury.Renderers;

namespace Combat_tanks
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
  
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
       
        protected override void Update(GameTime gameTime)
        {
            // When the guide is open, all counters, timers, particles and gameplay in this block
            // are frozen; only the rumble stop, base.Update and UpdateWeapon below still run.
            if (!Guide.IsVisible)
            {
                ProcessInput();
                Updatemenuinput();
                avatarAnimation1.Update(gameTime.ElapsedGameTime, true);

                // controlstorage is 200 only in the lobby while device is null; in every other
                // case it is reset to 100 on each frame.
                if (currentGameState == GameState.LOBBY && Guide.IsVisible == false && device == null)

                    controlstorage = 200;

                else controlstorage = 100;
                // Playing the menu intro again each time it reaches Stopped makes it loop for as
                // long as the lobby is shown.
                if (currentGameState == GameState.LOBBY && menuintroinstance.State == SoundState.Stopped) menuintroinstance.Play();

                // arranquegame is true only for the seven level states, and it is one of the gates
                // on the gameplay calls further down.
                if (currentGameState == GameState.LEVEL00 ||
                    currentGameState == GameState.LEVEL01 ||
                    currentGameState == GameState.LEVEL02 ||
                    currentGameState == GameState.LEVEL03 ||
                    currentGameState == GameState.LEVEL04 ||
                    currentGameState == GameState.LEVEL05 ||
                    currentGameState == GameState.LEVEL06)
                    arranquegame = true; else arranquegame = false; 
                
                // Decreases by 2 on every frame with no lower bound.
                tiempodisparo -= 2;

                  if (currentGameState == GameState.LEVEL_CHANGE){
                      // Checking before decrementing lets cargavalor go one step past zero, so it
                      // settles at -1.
                      if (cargavalor >= 0)
                      {
                          cargavalor--;
                      }
                  }
                //Stop rumble on gamepad when Guide opens.
                if (Guide.IsVisible)
                {

                    controlvibration = 0;
                    GamePad.SetVibration(usuarioconectado, 0, 0);

                }

                // The turret counters fall at different rates per frame: 1, 1, 1.6864 and 6 ×
                // 0.16143 = 0.96858.
                controlangulotorreta1 -= 1f;
                controlangulotorreta2 -= 1f;
                controlangulotorreta3 -= 1.6864f*1f;
                controlangulotorreta4 -= 6f*0.16143f;
                controlmetrallaa--;
                // Once the counter reaches zero or below, all four machine-gun sounds are stopped
                // again on every later frame until the counter is raised.
                if (controlmetrallaa <= 0) 
                {
                    metralletainstance1.Stop();
                    metralletainstance2.Stop();
                    metralletainstance3.Stop();
                    metralletainstance4.Stop();
                }
                controldead--;
                mAlphaValue10--;
                mAlphaValue29--;
                mAlphaValue13--;
                camera.controleje--;
                controlhumo--;
                // Screen-space smoke is triggered at (400, 360) on each frame while controlhumo is
                // still zero or above.
                if (controlhumo >= 0)particleEffect2.Trigger(new Vector2(400, 360));
                // The counter rises by 3 and is capped at 200. From 100 it reaches the cap on the
                // 34th frame (100 + 3 × 34 = 202, clamped to 200).
                controlpause7+=3;
                if (controlpause7 >200)controlpause7=200;
                controlpause8+=3;
                if (controlpause8 >200)controlpause8=200;
                
                // Falls by 2 per frame but never goes below 100.
                controlaxis2 -= 2;
                if (controlaxis2 <= 100) controlaxis2 = 100;
                if (currentGameState == GameState.OPCION1)controlmenuopcion+=3;
                if (controlmenuopcion > 200) controlmenuopcion = 200;
                if (currentGameState == GameState.LOBBY)
                {
                    controlmenuopcion1 +=3;
                    
                }
                // The cap is applied on every frame in any state, so a value above 200 set
                // elsewhere is cut back here.
                if (controlmenuopcion1 > 200) controlmenuopcion1 = 200;

                controlexplosion--;
                // Clamped at 0. Particles appear only while the value after the decrement is 10 or
                // more. Set to 20, it spawns on 10 frames (19 down to 10), twice per frame because
                // the check below repeats it.
                if (controlexplosion <= 0) controlexplosion = 0;
                if (controlexplosion >= 10)
                explosionParticles.AddParticle(posicionexplosiones, Vector3.Zero);

                controlexplosion1--;
                if (controlexplosion1 <= 0) controlexplosion1 = 0;

                controlexplosion2--;
                if (controlexplosion2 <= 0) controlexplosion2 = 0;

                controlexplosion3--;
                if (controlexplosion3 <= 0) controlexplosion3 = 0;

                // Each damaged tank gets explosions at height 300 above its damage point while its
                // own counter stays at 10 or more.
                if (controlexplosion >= 10)
                explosionParticles.AddParticle(new Vector3(tankpositiondamage.X, 300, tankpositiondamage.Z), Vector3.Zero);

                if (controlexplosion1 >= 10)
                    explosionParticles.AddParticle(new Vector3(tankpositiondamage1.X, 300, tankpositiondamage1.Z), Vector3.Zero);

                if (controlexplosion2 >= 10)
                    explosionParticles.AddParticle(new Vector3(tankpositiondamage2.X, 300, tankpositiondamage2.Z), Vector3.Zero);

                if (controlexplosion3 >= 10)
                    explosionParticles.AddParticle(new Vector3(tankpositiondamage3.X, 300, tankpositiondamage3.Z), Vector3.Zero);

                // The particle effects are advanced by the real elapsed seconds, so their speed
                // does not depend on the frame rate.
                particleEffect.Update((float)gameTime.ElapsedGameTime.TotalSeconds);
                particleEffect1.Update((float)gameTime.ElapsedGameTime.TotalSeconds);
                particleEffect2.Update((float)gameTime.ElapsedGameTime.TotalSeconds);
                tiempobombardeo += gameTime.ElapsedGameTime;
                controlmetralla1 += gameTime.ElapsedGameTime;
                tiempocañon += gameTime.ElapsedGameTime;
                timeshoot += gameTime.ElapsedGameTime;
                // timetrial counts down while the other timers count up. It is read only by the
                // trial check below, which uses its Minutes component.
                timetrial -= gameTime.ElapsedGameTime;
               
                //Atan2
                angulo = (float)Math.Atan2(tankposition.Z - camera.Position.Z, tankposition.X - camera.Position.X);
                // Atan2(dz, dx) gives the bearing from the camera to each tank in the XZ plane, in
                // radians from -π to π.
                angulo1 = (float)Math.Atan2(tankposition1.Z - camera.Position.Z, tankposition1.X - camera.Position.X);
                angulo2 = (float)Math.Atan2(tankposition2.Z - camera.Position.Z, tankposition2.X - camera.Position.X);
                angulo3 = (float)Math.Atan2(tankposition3.Z - camera.Position.Z, tankposition3.X - camera.Position.X);
                // Unlike the other explosion counters, this one has no floor at zero.
                controlexplosion9--;
                if (controlexplosion9 >= 10)
                    explosionParticles.AddParticle(posicionexplosiones1, Vector3.Zero);
                // Because it is zeroed right after being incremented above, tiempocañon is always
                // zero when Update returns.
                tiempocañon = TimeSpan.Zero;

                // Smoke is added at height 200 over any enemy whose energy is 98 or less, with one
                // particle per frame for each damaged enemy.
                if (Controlenergiaenemigo <= 98)
                {
                    smokePlumeParticles.AddParticle(new Vector3(tankposition.X, 200, tankposition.Z), Vector3.Zero);
                    
                }
                if (Controlenergiaenemigo1 <= 98)
                {
                    smokePlumeParticles.AddParticle(new Vector3(tankposition1.X, 200, tankposition1.Z), Vector3.Zero);
                }
                if (Controlenergiaenemigo2 <= 98)
                {
                    smokePlumeParticles.AddParticle(new Vector3(tankposition2.X, 200, tankposition2.Z), Vector3.Zero);
                }
                if (Controlenergiaenemigo3 <= 98)
                {
                    smokePlumeParticles.AddParticle(new Vector3(tankposition3.X, 200, tankposition3.Z), Vector3.Zero);
                }
                // The tank position counters run once the first second of mission time has passed.
                if (iniciogame.TotalSeconds >= 1)
                {
                    controlpostank1--;
                    controlpostank2--;
                    controlpostank3--;
                    controlpostank4--;
                }
                // iniciogame grows only here, so the one-second gates depend on unpaused time
                // spent in a level state and not on wall-clock time.
                if ((currentGameState == GameState.LEVEL00 ||
                    currentGameState == GameState.LEVEL01 ||
                    currentGameState == GameState.LEVEL02 ||
                    currentGameState == GameState.LEVEL03 ||
                    currentGameState == GameState.LEVEL04 ||
                    currentGameState == GameState.LEVEL05 ||
                    currentGameState == GameState.LEVEL06) && controlpause9 == 100)
                {

                    timemission -= gameTime.ElapsedGameTime;
                    iniciogame += gameTime.ElapsedGameTime;
                }
                //Trial ended
                if (currentGameState == GameState.LEVEL00 && timetrial.Minutes <= (2) && Guide.IsTrialMode)
                {
                    /* Stop rumble on gamepad. */
                    controlvibration = 0;
                    GamePad.SetVibration(usuarioconectado, 0, 0);
                    Savemission = 0;
                    currentGameState = GameState.TRIAL;
                    tankposition = new Vector3(0, 0, -25000);

                    mAlphaValue29 = 0;
                    controllevel = 100;
                    camera.controleje = 200;
                    controlmusica = 100;

                    /* Stop all sounds on the screen. */

                    nivel00soundinstance.Stop();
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

                // All of these must hold: unpaused, guide hidden, level state, and at least one
                // second of level time. The routines then run in this order on every frame.
                if (controlpause9 == 100 && Guide.IsVisible == false && arranquegame && iniciogame.TotalSeconds >= 1)
                {
                    Logicgame();
                    Updatemissilesenemigos();
                    AItanquesenemigos();
                    UpdateMissiles();
                    PerformCameraCollisionDetection();
                    Cambiodenivel();
                    Controlkitsposicion();
                    Controlsonidos();
                    UpdateEnemyShips();
                    
                }
            }
            // This check sits outside the block above, so the rumble is cut on every frame while
            // the guide is shown.
            if (Guide.IsVisible)
            {

                controlvibration = 0;
                GamePad.SetVibration(usuarioconectado, 0, 0);

            }
            base.Update(gameTime);
            // Runs even while the guide is open, so the cannon keeps following the camera.
            UpdateWeapon();
        }

        /// <summary>
        /// Places the cannon model in front of the eye, turning with the view: scaled by
        /// WEAPON_SCALE, then moved by the WEAPON offsets in view space (Z forward, so it goes
        /// along -Z), then carried into the world by the inverse of the view matrix.
        /// </summary>
        private void UpdateWeapon()
        {
            weapon.CopyAbsoluteBoneTransformsTo(weaponTransforms);
            // The bone transforms are copied before the world matrix is built, so both are current
            // for drawing on the same frame.
            weaponWorldMatrix = Matrix.CreateScale(WEAPON_SCALE) * Matrix.CreateTranslation(WEAPON_X_OFFSET, WEAPON_Y_OFFSET, -WEAPON_Z_OFFSET) * Matrix.Invert(camera.ViewMatrix);
        }
    }
}
