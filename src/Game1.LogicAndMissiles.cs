/*
 * Runs the per-frame combat rules of a first-person tank game: timers, gamepad vibration, engine
 * sounds, player damage, respawn and game over, plus the player's and enemies' projectiles.
 * Logicgame counts its timers down by one step per call and reacts to flags set elsewhere.
 * FireMissile and FireMissile1 reuse the first idle object in their pools and launch it from the
 * camera. UpdateMissiles moves live shots, applies hits to four enemy tanks, and on a kill records
 * a wreck point and sets firecontrol and controlfire1. Logicgame reads those values to draw flames
 * at the wreck and to drain the player's health while firecontrol is set.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Combat_tanks
{
	/// <summary>
	/// This is the main type for your game
	/// </summary>
	
	public partial class Game1 : Microsoft.Xna.Framework.Game
	{
		/// <summary>
		/// Decrements several counters on each call, so their values act as call-count timers, then
		/// applies vibration, sound, damage and death rules based on currentGameState.
		/// </summary>
		void Logicgame()
		{
			// Vibration runs at 0.6 only while controlvibration is still 10 or more and the state
			// is LEVEL00 through LEVEL07. The death branches set it to 0, which stops vibration on
			// the next call.
			controlvibration--;
			if (controlvibration < 10 || currentGameState != GameState.LEVEL00 && currentGameState != GameState.LEVEL01 && currentGameState != GameState.LEVEL02 && currentGameState != GameState.LEVEL03 && currentGameState != GameState.LEVEL04 && currentGameState != GameState.LEVEL05 && currentGameState != GameState.LEVEL06 && currentGameState != GameState.LEVEL07)
				GamePad.SetVibration(usuarioconectado, 0.0f, 0.0f);
			else GamePad.SetVibration(usuarioconectado, 0.6f, 0.6f);

			// These fade counters drop each call: mAlphaValue10 by 1 and mAlphaValue by 2. A flash
			// set to 255 falls below zero after 128 calls.
			mAlphaValue10--;
			mAlphaValue -= 2;
			controlfire--;
			controlfire1--;
			controlmetralla--;
			controldead--;
			// controlfire never goes below 100. Menu states set it to 150, and UpdateMissiles only
			// adds its immediate flame when controlfire is 140 or less, which is about 10 calls
			// after a menu reset.
			if (controlfire <= 100) controlfire = 100;
			

				// The stop test follows the play test, so if both hold in the same call the
				// instance ends up stopped. Play also requires controlpausagame to be 100 and a
				// level state from LEVEL00 to LEVEL08.
				if (camera.controlsound == 200 && controlpausagame == 100 && (currentGameState == GameState.LEVEL00 || currentGameState == GameState.LEVEL01 || currentGameState == GameState.LEVEL02 || currentGameState == GameState.LEVEL03 || currentGameState == GameState.LEVEL04 || currentGameState == GameState.LEVEL05 || currentGameState == GameState.LEVEL06 || currentGameState == GameState.LEVEL07 || currentGameState == GameState.LEVEL08))
					tankreadinstance.Play();
				if (camera.controlsound == 100 || controlpause9 == 200 || currentGameState == GameState.ESTADISTICAS)
					tankreadinstance.Stop();

				// Second engine sound, following the same play-then-stop rule, keyed on
				// camera.controlsound1.
				if (camera.controlsound1 == 200 && controlpausagame == 100 && (currentGameState == GameState.LEVEL00 || currentGameState == GameState.LEVEL01 || currentGameState == GameState.LEVEL02 || currentGameState == GameState.LEVEL03 || currentGameState == GameState.LEVEL04 || currentGameState == GameState.LEVEL05 || currentGameState == GameState.LEVEL06 || currentGameState == GameState.LEVEL07 || currentGameState == GameState.LEVEL08))
					tankreadinstance1.Play();
				if (camera.controlsound1 == 100 || controlpause9 == 200 || currentGameState == GameState.ESTADISTICAS)
					tankreadinstance1.Stop();


			// The visual aid fades in only on LEVEL00, and only when the camera is within
			// 100 units of ayudavisual.
			if (currentGameState == GameState.LEVEL00 && Vector3.Distance(camera.Position, ayudavisual) <= 100f)
				mAlphaValue10 = 255;

				if (armadura < 0)
				armadura = 0;

			// Each wreck point within 350 units of the camera costs 1 health per call while
			// firecontrol is set, and it restarts the red flash. Overlapping points add up: two
			// wrecks in range cost 2 per call.
			if (firecontrol && Vector3.Distance(camera.Position, tankpositiondamage) < 350)
			{
				health--;
				mAlphaValue = 255;
			}
			if (firecontrol && Vector3.Distance(camera.Position, tankpositiondamage1) < 350)
			{
				health--;
				mAlphaValue = 255;
			}

			if (firecontrol && Vector3.Distance(camera.Position, tankpositiondamage2) < 350)
			{
				health--;
				mAlphaValue = 255;
			}


			if (firecontrol && Vector3.Distance(camera.Position, tankpositiondamage3) < 350)
			{
				health--;
				mAlphaValue = 255;
			}

			// Non-level screens hold controlfire at 150.
			if (currentGameState == GameState.LOBBY || currentGameState == GameState.OPCION1 || currentGameState == GameState.OPCION2 || currentGameState == GameState.LEVEL_CHANGE || currentGameState == GameState.ESTADISTICAS)
				controlfire = 150;


			if (score > highScore) highScore = score;

			// Seconds is the seconds component of the TimeSpan (0–59), not its total length.
			if (controlmetralla1.Seconds == 7)
			{ controlmetralla = 150; controlmetralla1 = TimeSpan.Zero; }


			// This branch runs when the player dies with lives left in LEVEL00–LEVEL06. It
			// restores 300 health, moves the camera to height 110 at the origin and plays the
			// death video. Switching to DEAD1 keeps this branch and the game-over branch below
			// from running again in the same or next call, even if lives just reached 0.
			if (health < 0 && lives > 0 && (currentGameState == GameState.LEVEL00 || currentGameState == GameState.LEVEL01 || currentGameState == GameState.LEVEL02 || currentGameState == GameState.LEVEL03 || currentGameState == GameState.LEVEL04 || currentGameState == GameState.LEVEL05 || currentGameState == GameState.LEVEL06))
			{
				 health = 300;
                controlvibration = 0;
				GamePad.SetVibration(usuarioconectado, 0.0f, 0.0f);
               camera.Position = new Vector3(0.0f, 110.0f, 0.0f);
                currentGameState = GameState.DEAD1;
				videodeadplayer.Play(Videodead);
				lives--;
				// The four enemy position controls are all reset to 100 for the respawn.
				Controlposicionenemigo = 100;
				Controlposicionenemigo1 = 100;
				Controlposicionenemigo2 = 100;
				Controlposicionenemigo3 = 100;
				mAlphaValue34 = 0;
				mAlphaValue = 0;

            }
			// Game over happens when health is below zero with no lives left. It stops the current
			// level's music, releases that level's content, and moves to DEAD with the camera at
			// -5000 and controldead at 900.
			if (health < 0 && lives <= 0 && (currentGameState == GameState.LEVEL00 || currentGameState == GameState.LEVEL01 || currentGameState == GameState.LEVEL02 || currentGameState == GameState.LEVEL03 || currentGameState == GameState.LEVEL04 || currentGameState == GameState.LEVEL05 || currentGameState == GameState.LEVEL06))
			{
				controlmusica = 300;
                controlvibration = 0;
				GamePad.SetVibration(usuarioconectado, 0.0f, 0.0f);
				// The music instance used depends on the state: LEVEL04 stops
				// nivel07soundinstance, LEVEL05 stops nivel04 and LEVEL06 stops nivel05.
				if (currentGameState == GameState.LEVEL00)
                    nivel00soundinstance.Stop();
				if (currentGameState == GameState.LEVEL01)
                    nivel01soundinstance.Stop();
				if (currentGameState == GameState.LEVEL02)
                    nivel02soundinstance.Stop();
				if (currentGameState == GameState.LEVEL03)
                    nivel03soundinstance.Stop();
				if (currentGameState == GameState.LEVEL04)
                    nivel07soundinstance.Stop();
				if (currentGameState == GameState.LEVEL05)
                    nivel04soundinstance.Stop();
				if (currentGameState == GameState.LEVEL06)
                    nivel05soundinstance.Stop();
				if (currentGameState == GameState.LEVEL07)
                    nivel07soundinstance.Stop();

				if (currentGameState == GameState.LEVEL08)
                    nivel08soundinstance.Stop();
				// Only the current level's content is disposed. This happens before the state
				// changes, because the checks read currentGameState.
				if (currentGameState == GameState.LEVEL00)
                    level00.Dispose();
				if (currentGameState == GameState.LEVEL01)
                    level01.Dispose();
				if (currentGameState == GameState.LEVEL02)
                    level02.Dispose();
				if (currentGameState == GameState.LEVEL03)
                    level03.Dispose();
				if (currentGameState == GameState.LEVEL04)
                    level04.Dispose();
				if (currentGameState == GameState.LEVEL05)
                    level05.Dispose();
				if (currentGameState == GameState.LEVEL06)
                    level06.Dispose();
				currentGameState = GameState.DEAD;
				camera.Position = new Vector3(0.0f, -5000.0f, 0.0f);
				controldead = 900;
				health = 300;
				mAlphaValue15 = 255;
				mAlphaValue16 = 180;
				mAlphaValue17 = 180;
				mAlphaValue18 = 180;
				mAlphaValue19 = 255;
				mAlphaValue20 = 180;
				mAlphaValue21 = 180;
				health = 300;
				mAlphaValue34 = 0;
                mAlphaValue = 0;

            }



			// While the fire effect is active, each call adds one flame at each of the four wreck
			// points. A kill sets controlfire1 to 100, so the flames last about 100 calls.
			if (firecontrol == true && controlfire1 >= 0)
			{

				// Flames are placed at the wreck's X and Z but at height 100, not at the
				// wreck's stored Y.
				fireParticles.AddParticle(new Vector3(tankpositiondamage.X, 100f, tankpositiondamage.Z), Vector3.Zero);
				fireParticles.AddParticle(new Vector3(tankpositiondamage1.X, 100f, tankpositiondamage1.Z), Vector3.Zero);
				fireParticles.AddParticle(new Vector3(tankpositiondamage2.X, 100f, tankpositiondamage2.Z), Vector3.Zero);
				fireParticles.AddParticle(new Vector3(tankpositiondamage3.X, 100f, tankpositiondamage3.Z), Vector3.Zero);
			}


			// When the timer expires, firecontrol is cleared. This ends both the flames and the
			// proximity health drain.
			if (controlfire1 < 0)
				firecontrol = false;
		}
		/// <summary>
		/// Takes the first missile in the pool that is not alive. If every missile is live, nothing
		/// fires and bullets stays the same. The rotation stores heading in X and pitch in Y, which
		/// DrawGameObject passes on as yaw and pitch. bullets is decremented here without a
		/// lower-bound check.
		/// </summary>
		void  FireMissile()
		 {
			foreach (GameObject missile in missiles)
			{
				if (!missile.alive)
				{
					missile.velocity = GetMissileMuzzleVelocity();
					// The spawn point is moved 20 units along world -Z, whatever way
					// the camera is facing.
					missile.position = new Vector3( camera.Position.X,camera.Position.Y,camera.Position.Z - 20f);
					missile.rotation = new Vector3(camera.HeadingDegrees * MathHelper.Pi / 180.0f, camera.PitchDegrees * MathHelper.Pi / 180.0f, 0.0f);
					missile.alive = true;
                    soundefectoinstancia1.Play();
					bullets--;
                 
					break;
				}
			}
		}

		/// <summary>
		/// Works like FireMissile but uses the enemymetrallatank pool, the missilePower2 speed and
		/// the machine-gun sound. UpdateMissiles sends these shots to TestCollision1 instead of the
		/// per-tank checks.
		/// </summary>
		void FireMissile1()
		{
			foreach (GameObject object1 in enemymetrallatank)
			{
				if (!object1.alive)
				{
					object1.velocity = GetMissileMuzzleVelocity1();
					object1.position = new Vector3(camera.Position.X, camera.Position.Y, camera.Position.Z - 20f);
					object1.rotation = new Vector3(camera.HeadingDegrees * MathHelper.Pi / 180.0f, camera.PitchDegrees * MathHelper.Pi / 180.0f, 0.0f);
					object1.alive = true;
					metralletainstance5.Play();
					bullets--;

					break;
				}
			}
		}
		/// <summary>
		/// Aims from tankposition toward the camera on the ground plane. Atan2(dx, dz) is used as
		/// yaw, and Vector3.Backward (0,0,1) rotated by yaw θ becomes (sin θ, 0, cos θ). For
		/// example, if the camera is 100 units along +X from the tank, θ = π/2 and the direction is
		/// (1,0,0). The angle is also kept in angulodisparo1, and the speed is missilePower1.
		/// </summary>
		Vector3 GetMissileMuzzleVelocityA()
		{
			angulodisparo1 = (float)Math.Atan2(camera.Position.X-tankposition.X, camera.Position.Z - tankposition.Z);
			Matrix matrix = Matrix.CreateFromYawPitchRoll(angulodisparo1, 0.0f, 0.0f);
			return Vector3.Normalize(Vector3.Transform(Vector3.Backward, matrix)) * missilePower1;
		}

		/// <summary>
		/// Same aim for tankposition1, stored in angulodisparo2.
		/// </summary>
		Vector3 GetMissileMuzzleVelocityB()
		{
			angulodisparo2 = (float)Math.Atan2(camera.Position.X - tankposition1.X, camera.Position.Z - tankposition1.Z);
			Matrix matrix = Matrix.CreateFromYawPitchRoll(angulodisparo2, 0.0f, 0.0f);
			return Vector3.Normalize(Vector3.Transform(Vector3.Backward, matrix)) * missilePower1;
		}

		/// <summary>
		/// Same aim for tankposition2, stored in angulodisparo3.
		/// </summary>
		Vector3 GetMissileMuzzleVelocityC()
		{
			angulodisparo3 = (float)Math.Atan2(camera.Position.X - tankposition2.X, camera.Position.Z - tankposition2.Z);
			Matrix matrix = Matrix.CreateFromYawPitchRoll(angulodisparo3, 0.0f, 0.0f);
			return Vector3.Normalize(Vector3.Transform(Vector3.Backward, matrix)) * missilePower1;
		}

		/// <summary>
		/// Same aim for tankposition3, stored in angulodisparo4.
		/// </summary>
		Vector3 GetMissileMuzzleVelocityD()
		{
			angulodisparo4 = (float)Math.Atan2(camera.Position.X - tankposition3.X, camera.Position.Z - tankposition3.Z);
			Matrix matrix = Matrix.CreateFromYawPitchRoll(angulodisparo4, 0.0f, 0.0f);
			return Vector3.Normalize(Vector3.Transform(Vector3.Backward, matrix)) * missilePower1;
		}

		/// <summary>
		/// Same direction as GetMissileMuzzleVelocityA but with speed missilePower2. It overwrites
		/// the same angulodisparo1 field.
		/// </summary>
		Vector3 GetMissileMuzzleVelocityE()
		{
			angulodisparo1 = (float)Math.Atan2(camera.Position.X - tankposition.X, camera.Position.Z - tankposition.Z);
			Matrix matrix = Matrix.CreateFromYawPitchRoll(angulodisparo1, 0.0f, 0.0f);
			return Vector3.Normalize(Vector3.Transform(Vector3.Backward, matrix)) * missilePower2;
		}

		/// <summary>
		/// Like B with missilePower2, also writing angulodisparo2.
		/// </summary>
		Vector3 GetMissileMuzzleVelocityF()
		{
			angulodisparo2 = (float)Math.Atan2(camera.Position.X - tankposition1.X, camera.Position.Z - tankposition1.Z);
			Matrix matrix = Matrix.CreateFromYawPitchRoll(angulodisparo2, 0.0f, 0.0f);
			return Vector3.Normalize(Vector3.Transform(Vector3.Backward, matrix)) * missilePower2;
		}

		/// <summary>
		/// Like C with missilePower2, also writing angulodisparo3.
		/// </summary>
		Vector3 GetMissileMuzzleVelocityG()
		{
			angulodisparo3 = (float)Math.Atan2(camera.Position.X - tankposition2.X, camera.Position.Z - tankposition2.Z);
			Matrix matrix = Matrix.CreateFromYawPitchRoll(angulodisparo3, 0.0f, 0.0f);
			return Vector3.Normalize(Vector3.Transform(Vector3.Backward, matrix)) * missilePower2;
		}

		/// <summary>
		/// Like D with missilePower2, also writing angulodisparo4.
		/// </summary>
		Vector3 GetMissileMuzzleVelocityH()
		{
			angulodisparo4 = (float)Math.Atan2(camera.Position.X - tankposition3.X, camera.Position.Z - tankposition3.Z);
			Matrix matrix = Matrix.CreateFromYawPitchRoll(angulodisparo4, 0.0f, 0.0f);
			return Vector3.Normalize(Vector3.Transform(Vector3.Backward, matrix)) * missilePower2;
		}


		/// <summary>
		/// Turns the camera's heading and pitch from degrees to radians and rotates Vector3.Forward
		/// (0,0,-1) by them, giving a shot along the view direction at missilePower.
		/// </summary>
		private Vector3 GetMissileMuzzleVelocity()
		{

			Matrix matrix = Matrix.CreateFromYawPitchRoll(camera.HeadingDegrees * MathHelper.Pi / 180.0f, camera.PitchDegrees * MathHelper.Pi / 180.0f, 0.0f);
			return Vector3.Normalize(Vector3.Transform(Vector3.Forward, matrix)) * missilePower;

		}

        /// <summary>
        /// Same view-direction shot scaled by missilePower2, used by FireMissile1.
        /// </summary>
        private Vector3 GetMissileMuzzleVelocity1()
        {
            Matrix matrix = Matrix.CreateFromYawPitchRoll(camera.HeadingDegrees * MathHelper.Pi / 180.0f, camera.PitchDegrees * MathHelper.Pi / 180.0f, 0.0f);
            return Vector3.Normalize(Vector3.Transform(Vector3.Forward, matrix)) * missilePower2;

        }
        /// <summary>
        /// Each pass of the loop overwrites both angles, so only the last entry of enemyShips sets
        /// the aim. If the list is empty, the angles keep their earlier values.
        /// </summary>
        private Vector3 GetMissileMuzzleVelocity2()
		{

			Matrix matrix1;
			foreach (GameObject enemy1 in enemyShips)
			{
				angulodisparo5 = (float)Math.Atan2(camera.Position.X - enemy1.position.X, camera.Position.Z - enemy1.position.Z);
				angulodisparoa = (float)Math.Atan2(camera.Position.Y - enemy1.position.Y, camera.Position.Z - enemy1.position.Z);
			}
			// The pitch is negated because rotating Backward by pitch φ gives a Y component of
			// −sin φ. With −a, Y becomes sin a, so the shot climbs when the camera is higher. The
			// vertical angle is measured against dz alone, not the horizontal distance.
			matrix1 = Matrix.CreateFromYawPitchRoll(angulodisparo5, -angulodisparoa, 0.0f);
			// The speed is chosen at random between powerdisparomissilesmin and
			// powerdisparomissilesmax, because NextDouble returns a value in [0, 1).
			return Vector3.Normalize(Vector3.Transform(Vector3.Backward, matrix1)) * MathHelper.Lerp(powerdisparomissilesmin, powerdisparomissilesmax, (float)r.NextDouble());
		}

		/// <summary>
		/// Same aiming rule as GetMissileMuzzleVelocity2, taken from the last entry of enemyShips1
		/// and stored in angulodisparo6 and angulodisparob.
		/// </summary>
		private Vector3 GetMissileMuzzleVelocity3()
		{

			Matrix matrix1;
			foreach (GameObject enemy1 in enemyShips1)
			{

				//Calculation of the rotation angles from target

				angulodisparo6 = (float) Math.Atan2(camera.Position.X - enemy1.position.X, camera.Position.Z - enemy1.position.Z);
				angulodisparob = (float) Math.Atan2(camera.Position.Y - enemy1.position.Y, camera.Position.Z - enemy1.position.Z);

			}

			
			matrix1 = Matrix.CreateFromYawPitchRoll(angulodisparo6, -angulodisparob, 0.0f);


			return Vector3.Normalize(Vector3.Transform(Vector3.Backward, matrix1)) * MathHelper.Lerp(powerdisparomissilesmin, powerdisparomissilesmax, (float)r.NextDouble());
		}
		
		
		/// <summary>
		/// With XNA's row vectors the world matrix rotates first, then scales, then translates to
		/// the object's position. Lighting and camera matrices are set again on each effect every
		/// draw. The foreach cast throws InvalidCastException if a mesh uses an effect other than
		/// BasicEffect.
		/// </summary>
		void DrawGameObject(GameObject gameobject)
		{
			foreach (ModelMesh modelmesh in gameobject.model.Meshes)
			{
				foreach (BasicEffect effect in modelmesh.Effects)
				{
					effect.EnableDefaultLighting();
					effect.PreferPerPixelLighting = true;
					effect.World = Matrix.CreateFromYawPitchRoll(gameobject.rotation.X, gameobject.rotation.Y, gameobject.rotation.Z) * Matrix.CreateScale(gameobject.scale) * Matrix.CreateTranslation(gameobject.position);
					effect.Projection = camera.ProjectionMatrix;
					effect.View = camera.ViewMatrix;
				}
				modelmesh.Draw();
			}
		}


		/// <summary>
		/// Has the same body as DrawGameObject.
		/// </summary>
		void DrawGameObject1(GameObject gameobject)
		{
			foreach (ModelMesh modelmesh in gameobject.model.Meshes)
			{
				foreach (BasicEffect effect in modelmesh.Effects)
				{
					effect.EnableDefaultLighting();
					effect.PreferPerPixelLighting = true;
					effect.World = Matrix.CreateFromYawPitchRoll(gameobject.rotation.X, gameobject.rotation.Y, gameobject.rotation.Z) * Matrix.CreateScale(gameobject.scale) * Matrix.CreateTranslation(gameobject.position);
					effect.Projection = camera.ProjectionMatrix;
					effect.View = camera.ViewMatrix;
				}
				modelmesh.Draw();
			}
		}
		/// <summary>
		/// Advances every live projectile once per call. Player missiles are checked against four
		/// enemy tanks; machine-gun shots go to TestCollision1.
		/// </summary>
		void  UpdateMissiles()
		{
			foreach (GameObject missile in missiles)
			{
				if (missile.alive == true)
				{
					// Velocity is added per call without any time scaling, so speed is in units
					// per call.
					missile.position = missile.position + missile.velocity ;
					// A missile past 15000 units is retired, but the checks below still run for it
					// in the same pass.
					if (Vector3.Distance(camera.Position, missile.position) > 15000)
					{
						
						missile.alive = false;
                     
                    }
					// Trail particles appear only once the missile is at least 200 units from the
					// camera.
					if ((int)Vector3.Distance(camera.Position, missile.position) >= 200)
					{
						firemissileparticles.AddParticle(missile.position, Vector3.Zero);
					}
					// A hit is any live missile within 600 units. Energy drops by 20 on Easy, 15
					// on Normal and 10 on Hard. Starting from 100, that means 5, 7 and 10 hits; on
					// Normal, 7 × 15 = 105. Any other difficulty value does no damage.
					if (Vector3.Distance(missile.position, tankposition) < 600)
					{

						
                        choquetanqueenemigoinstancia.Play();

						if (currentdificultadjuego== Dificultadjuego.Easy)
							Controlenergiaenemigo -= 20;
						else
							if (currentdificultadjuego == Dificultadjuego.Normal)
							Controlenergiaenemigo -= 15;
						else 	if (currentdificultadjuego == Dificultadjuego.Hard)
							Controlenergiaenemigo -= 10;

						// controltanqueai flips between 100 and 200 on each hit, and any other
						// value becomes 100.
						controlai = 100;
						if (controltanqueai == 100)
							controltanqueai = 200;
						else
							controltanqueai = 100;
						missile.alive = false;
					}
					// This check runs for every live missile, not only the one that hit. Setting
					// energy back to 100 makes each kill count once. The kill adds 350 score,
					// takes 80 from barra1, and moves Controlposicionenemigo up by 200 through two
					// steps of 100.
					if (Controlenergiaenemigo <= 0)
					{
						
                        soundexplosioninstance.Play();
                        score = score + 350;
                        // The wreck point keeps the tank's X and Z, with height 50. The
                        // health drain in Logicgame measures distance to this point.
                        tankpositiondamage = new Vector3(tankposition.X, 50f, tankposition.Z);
                        barra1.Valor = barra1.Valor - 80;
                        Controlposicionenemigo = Controlposicionenemigo + 100;
						firecontrol = true;
						Controlenergiaenemigo = 100;
						controlexplosion = 40;
						Controlposicionenemigo = Controlposicionenemigo + 100;
					
                        controlpostank1 = 50;
						
						missile.alive = false;
                        // Starts the flame and health-drain window that Logicgame counts down.
                        controlfire1 = 100;

                    }

					// Same hit rule for tankposition1 and Controlenergiaenemigo1.
					if (Vector3.Distance(missile.position, tankposition1) < 600)
					{

                        choquetanqueenemigoinstancia.Play();
						
						if (currentdificultadjuego == Dificultadjuego.Easy)
							Controlenergiaenemigo1 -= 20;
						else
							if (currentdificultadjuego == Dificultadjuego.Normal)
							Controlenergiaenemigo1 -= 15;
						else if (currentdificultadjuego == Dificultadjuego.Hard)
							Controlenergiaenemigo1 -= 10;
						
			
					
						controlai = 100;
						if (controltanqueai == 100)
							controltanqueai = 200;
						else
							controltanqueai = 100;
						missile.alive = false;
					}
					// Unlike the first tank, this kill sets controlexplosion1 to 0 on LEVEL05 and
					// LEVEL07 and to 30 elsewhere. It also adds an immediate flame when
					// controlfire is 140 or less.
					if (Controlenergiaenemigo1 <= 0)
					{
                        soundexplosioninstance.Play();
                        score = score + 350;
						barra1.Valor = barra1.Valor - 80;
                        
						tankpositiondamage1 = new Vector3(tankposition1.X, 50f, tankposition1.Z);
						firecontrol = true;
						Controlposicionenemigo1 = Controlposicionenemigo1 + 100;
						Controlenergiaenemigo1 = 100;

						if (currentGameState == GameState.LEVEL05 || currentGameState == GameState.LEVEL07)
							controlexplosion1 = 0;
						else
							controlexplosion1 = 30;

						controlpostank2 = 50;
						Controlposicionenemigo1 = Controlposicionenemigo1 + 100;

                        if (controlfire <= 140)
							fireParticles.AddParticle(new Vector3(tankpositiondamage1.X, 100f, tankpositiondamage1.Z), Vector3.Zero);
						missile.alive = false;
                        controlfire1 = 100;
                    }

					// Same hit rule for tankposition2 and Controlenergiaenemigo2.
					if (Vector3.Distance(missile.position, tankposition2) < 600)
					{
                        choquetanqueenemigoinstancia.Play();

                        if (currentdificultadjuego == Dificultadjuego.Easy)
							Controlenergiaenemigo2 -= 20;
						else
							if (currentdificultadjuego == Dificultadjuego.Normal)
							Controlenergiaenemigo2 -= 15;
						else 	if (currentdificultadjuego == Dificultadjuego.Hard)
							Controlenergiaenemigo2 -= 10;
						
						controlai = 100;
						if (controltanqueai == 100)
							controltanqueai = 200;
						else
							controltanqueai = 100;
						missile.alive = false;
					}
					// This kill follows the same rules as the second tank, using the index-2
					// fields and controlpostank3.
					if (Controlenergiaenemigo2 <= 0)
					{
                        soundexplosioninstance.Play();
                        score = score + 350;

                        tankpositiondamage2 = new Vector3(tankposition2.X, 50f, tankposition2.Z);
                        barra1.Valor = barra1.Valor - 80;
                        Controlposicionenemigo2 = Controlposicionenemigo2 + 100;
						Controlenergiaenemigo2 = 100;

						if (currentGameState == GameState.LEVEL05 || currentGameState == GameState.LEVEL07)
							controlexplosion2 = 0;
						else
							controlexplosion2 = 30;
						
						controlpostank3 = 50;
						firecontrol = true;
						Controlposicionenemigo2 = Controlposicionenemigo2 + 100;

                        if (controlfire <= 140)
							fireParticles.AddParticle(new Vector3(tankpositiondamage2.X, 100f, tankpositiondamage2.Z), Vector3.Zero);
						missile.alive = false;
                        controlfire1 = 100;
                    }

					// Same hit rule for tankposition3 and Controlenergiaenemigo3.
					if (Vector3.Distance(missile.position, tankposition3) < 600)
					{

                        choquetanqueenemigoinstancia.Play();
						if (currentdificultadjuego == Dificultadjuego.Easy)
							Controlenergiaenemigo3 -= 20;
						else
							if (currentdificultadjuego == Dificultadjuego.Normal)
							Controlenergiaenemigo3 -= 15;
						else 
							if (currentdificultadjuego == Dificultadjuego.Hard)
							Controlenergiaenemigo3 -= 10;
					
						controlai = 100;
						if (controltanqueai == 100)
							controltanqueai = 200;
						else
							controltanqueai = 100;
						missile.alive = false;
					}
					// This kill follows the same rules as the second tank, using the index-3
					// fields and controlpostank4.
					if (Controlenergiaenemigo3 <= 0)
					{
                        soundexplosioninstance.Play();
                        score = score + 350;
                        
						tankpositiondamage3 = new Vector3(tankposition3.X, 50f, tankposition3.Z);
						barra1.Valor = barra1.Valor - 80;
						Controlposicionenemigo3 = Controlposicionenemigo3 + 100;
						Controlenergiaenemigo3 = 100;
						firecontrol = true;

						if (currentGameState == GameState.LEVEL05 || currentGameState == GameState.LEVEL07)
							controlexplosion3 = 0;
						else
							controlexplosion3 = 30;
						
						controlpostank4 = 50;
						Controlposicionenemigo3 = Controlposicionenemigo3 + 100;

                        if (controlfire <= 140)
							fireParticles.AddParticle(new Vector3(tankpositiondamage3.X, 100f, tankpositiondamage3.Z), Vector3.Zero);
						missile.alive = false;
                        controlfire1 = 100;
                    }

				}
			}

			// Machine-gun shots move the same way and are retired beyond 15000 units. Shots still
			// in range go to TestCollision1.
			foreach (GameObject object2 in enemymetrallatank)
			{
				if (object2.alive == true)
				{
					object2.position = object2.position + object2.velocity ;
					if (Vector3.Distance(camera.Position, object2.position) > 15000)
					{
						object2.alive = false;
					}
					else TestCollision1(object2);
				}

			}
		}
	}
}
