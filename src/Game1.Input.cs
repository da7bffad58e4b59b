/*
 * Polls the four gamepads, plus the L and G keys, and turns what it reads into changes of the
 * game's shared fields. It drives the lobby and option menus, pausing and the pause menu, starting
 * and chaining levels, saving and loading progress, firing, and camera input mode. ProcessInput is
 * a fixed sequence of independent loops over PlayerIndex.One to Four. Each loop tests one input
 * against currentGameState and numeric flag fields: 100/200 pairs, and alpha values where 255
 * marks the highlighted menu entry and 180 a dimmed one. Because the loops run in order in one
 * call, a loop that changes a state or flag can enable or block the loops after it. Storage
 * selection, sign-in, message boxes and the marketplace go through the asynchronous Guide, with
 * GetLoadingDevice and confirmwarning as callbacks.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;

namespace Combat_tanks
{
	public partial class Game1 : Microsoft.Xna.Framework.Game
	{
		/// <summary>
		/// Takes no arguments and returns nothing; all of its work is writes to fields of the game,
		/// its camera, sounds and level components. Several later loops read
		/// GamePad.GetState(usuarioconectado) instead of the loop variable, so every pass reads the
		/// same pad. Their bodies can therefore run up to four times in one call, unless the body
		/// breaks or changes a field that its own condition tests.
		/// </summary>
		private void ProcessInput()
		{
			// Start from the title screen: the first pad found with Start down claims the session.
			// The break keeps a later pad that also holds Start from replacing usuarioconectado in
			// the same call.
			PlayerIndex playerIndex = PlayerIndex.One;
    while (playerIndex <= PlayerIndex.Four)
    {
        // lobbyarranque works as the arming gate for this handler. It is set to 500 once the lobby
        // opens, so holding Start does not re-run this block. The storage-disconnect branches
        // further down put it back to 1000 when they return to the START state.
        if (GamePad.GetState(playerIndex).Buttons.Start == ButtonState.Pressed && lobbyarranque >= 1000)
        {
            usuarioconectado = playerIndex;
            // SignedInGamers is indexed by the pad, and its entry is null when no profile is
            // signed in on that pad. In that case the sign-in dialog opens instead of the lobby.
            SignedInGamer gamer = Gamer.SignedInGamers[playerIndex];
            if (gamer != null)
            {
                currentGameState = GameState.LOBBY;
                // The storage selector opens only when the Guide is closed and there is no
                // connected device. It is asynchronous, so device stays null here until
                // GetLoadingDevice receives the chosen device. The code just below then sets
                // controlstorage to 100 whether or not the selector opened.
                if (!Guide.IsVisible && (device == null || !device.IsConnected))
                {
                    device = null;
                    stateobj = "GetDevice for Player One";
                    Guide.BeginShowStorageDeviceSelector(usuarioconectado, GetLoadingDevice, null);
                    controlstorage = 200;
                }
                // Entering the lobby resets the pause and menu gates. Setting controlpause8 to 100
                // keeps the pause handler below, which needs 200, from treating this same Start
                // press as a pause. Setting controlmenuopcion1 to 100 likewise holds back the
                // lobby "A" handler, which needs 200.
                lobbyarranque = 500;
                sonidomenuinstancia.Play();
                controlstorage = 100;
                controlmenuopcion1 = 100;
                controlmenuopcion = 100;
                // Entry 23 of the pause menu is dimmed and mAlphaValue15, which the lobby handlers
                // read as the highlighted first entry, is set to 255. As a result, the lobby opens
                // with that entry selected.
                mAlphaValue23 = 180;
                controlpause9 = 100;
                paused = false;
                pausedForGuide = false;
                menupause = false;
                mAlphaValue15 = 255;
                sonidomenuinstancia.Play();
                controlpause8 = 100;
                menuintroinstance.Play();
            }
            else
            {
                // One sign-in pane with onlineOnly set to false, so a local profile is accepted.
                // controlstorage = 200 makes the lobby handlers that require controlstorage == 100
                // ignore A until it is set back.
                Guide.ShowSignIn(1, false);
                controlstorage = 200;
            }
            // Stops the scan once one pad has been handled, whether it reached the lobby or the
            // sign-in dialog.
            break;
        }
        playerIndex = playerIndex + 1;
    }
    // X in the lobby reopens the storage selector when no device has been chosen. It passes
    // stateobj through as the async state, and the callback can read it back from the result.
    playerIndex = PlayerIndex.One;
    while (playerIndex <= PlayerIndex.Four)
    {
        if (GamePad.GetState(playerIndex).Buttons.X == ButtonState.Pressed && device == null && currentGameState == GameState.LOBBY && !Guide.IsVisible)
        {
            usuarioconectado = playerIndex;
            device = null;
            stateobj = "GetDevice for Player One";
            // Any exception thrown while opening the selector is discarded. The lobby then keeps
            // running with device still null, and X can be pressed again on a later call.
            try
            {
                Guide.BeginShowStorageDeviceSelector(usuarioconectado, GetLoadingDevice, stateobj);
            }
            catch
            {
            }
        }
        playerIndex = playerIndex + 1;
    }
    // Pause handler. It is allowed only in play states: the listed menu, change, statistics and
    // DEAD states are excluded. It also needs controlpause9 == 100 (not paused) and controlpause8
    // == 200.
    playerIndex = PlayerIndex.One;
    while (playerIndex <= PlayerIndex.Four)
    {
        if (GamePad.GetState(playerIndex).Buttons.Start == ButtonState.Pressed && controlpause9 == 100 && controlpause8 == 200 && currentGameState != GameState.LOBBY && currentGameState != GameState.OPCION1 && currentGameState != GameState.START && currentGameState != GameState.OPCION2 && currentGameState != GameState.LEVEL_CHANGE && currentGameState != GameState.ESTADISTICAS && currentGameState != GameState.DEAD)
        {
            // controlpause9 = 200 is the marker that the other handlers read as "paused".
            // Vibration on the connected pad is cut at once so it does not keep running while
            // paused. In the pause menu, entry 22 is highlighted (255) and entries 23, 24, 27 and
            // 28 are dimmed (180).
            controlpause9 = 200;
            controlvibration = 0;
            GamePad.SetVibration(usuarioconectado, 0f, 0f);
            paused = true;
            arranquegame = false;
            pausedForGuide = true;
            menupause = true;
            mAlphaValue14 = 255;
            sonidomenuinstancia.Play();
            // controlpause7 = 100 keeps the resume handler just below from firing on the same
            // Start press in this call, because that handler requires controlpause7 == 200.
            controlpause7 = 100;
            mAlphaValue22 = 255;
            mAlphaValue23 = 180;
            mAlphaValue24 = 180;
            mAlphaValue27 = 180;
            mAlphaValue28 = 180;
            // Pauses only the music instance tied to the current level state. LEVEL04 and LEVEL07
            // both use nivel07soundinstance, LEVEL05 uses nivel04soundinstance and LEVEL06 uses
            // nivel05soundinstance. The resume code repeats this mapping, so any change has to be
            // made in every copy.
            if (currentGameState == GameState.LEVEL00)
            {
                nivel00soundinstance.Pause();
            }
            if (currentGameState == GameState.LEVEL01)
            {
                nivel01soundinstance.Pause();
            }
            if (currentGameState == GameState.LEVEL02)
            {
                nivel02soundinstance.Pause();
            }
            if (currentGameState == GameState.LEVEL03)
            {
                nivel03soundinstance.Pause();
            }
            if (currentGameState == GameState.LEVEL04)
            {
                nivel07soundinstance.Pause();
            }
            if (currentGameState == GameState.LEVEL05)
            {
                nivel04soundinstance.Pause();
            }
            if (currentGameState == GameState.LEVEL06)
            {
                nivel05soundinstance.Pause();
            }
            if (currentGameState == GameState.LEVEL07)
            {
                nivel07soundinstance.Pause();
            }
            break;
        }
        playerIndex = playerIndex + 1;
    }
    // Resume handler. It needs both controlpause7 and controlpause9 at 200, which means paused and
    // re-armed since the pause. Its exclusion list, unlike the pause handler's, does not include
    // DEAD.
    playerIndex = PlayerIndex.One;
    while (playerIndex <= PlayerIndex.Four)
    {
        if (GamePad.GetState(playerIndex).Buttons.Start == ButtonState.Pressed && controlpause7 == 200 && controlpause9 == 200 && currentGameState != GameState.LOBBY && currentGameState != GameState.OPCION1 && currentGameState != GameState.START && currentGameState != GameState.OPCION2 && currentGameState != GameState.LEVEL_CHANGE && currentGameState != GameState.ESTADISTICAS)
        {
            // Clears the paused flags and sets controlpause8 to 100. The pause handler then stays
            // blocked until controlpause8 is raised back to 200, so one Start press cannot pause
            // and resume in a loop.
            controlpause9 = 100;
            paused = false;
            pausedForGuide = false;
            menupause = false;
            mAlphaValue14 = 255;
            sonidomenuinstancia.Play();
            controlpause8 = 100;
            arranquegame = false;
            if (currentGameState == GameState.LEVEL00)
            {
                nivel00soundinstance.Resume();
            }
            if (currentGameState == GameState.LEVEL01)
            {
                nivel01soundinstance.Resume();
            }
            if (currentGameState == GameState.LEVEL02)
            {
                nivel02soundinstance.Resume();
            }
            if (currentGameState == GameState.LEVEL03)
            {
                nivel03soundinstance.Resume();
            }
            if (currentGameState == GameState.LEVEL04)
            {
                nivel07soundinstance.Resume();
            }
            if (currentGameState == GameState.LEVEL05)
            {
                nivel04soundinstance.Resume();
            }
            if (currentGameState == GameState.LEVEL06)
            {
                nivel05soundinstance.Resume();
            }
            if (currentGameState == GameState.LEVEL07)
            {
                nivel07soundinstance.Resume();
            }
            break;
        }
        else
        {
            // This branch runs for each pad that does not meet the resume condition. Each time, it
            // reads pad One's D-pad, whatever playerIndex is. key_Down_press is an edge latch: it
            // turns true only while Down is released and false after each move, so a held Down
            // moves the highlight once.
            if (GamePad.GetState(PlayerIndex.One).DPad.Down == ButtonState.Released)
            {
                key_Down_press = true;
            }
            if (GamePad.GetState(PlayerIndex.One).DPad.Down == ButtonState.Pressed && currentGameState != GameState.LOBBY && currentGameState != GameState.OPCION1 && currentGameState != GameState.START && currentGameState != GameState.OPCION2)
            {
                // Trace, starting with 22 and 23 both at 180. A Down press highlights 22 and
                // clears the latch. On the next pass of the loop, 22 is 255 but the latch is
                // false, so nothing else moves. After Down is released and pressed again, 22
                // becomes 180 and 23 becomes 255. One more press goes back to 22.
                if (mAlphaValue22 == 180 && mAlphaValue23 == 180)
                {
                    mAlphaValue22 = 255;
                    key_Down_press = false;
                }
                else if (mAlphaValue22 == 255 && key_Down_press)
                {
                    mAlphaValue23 = 255;
                    mAlphaValue22 = 180;
                    key_Down_press = false;
                }
                else if (mAlphaValue23 == 255 && key_Down_press)
                {
                    mAlphaValue22 = 255;
                    mAlphaValue23 = 180;
                    key_Down_press = false;
                }
            }
            // Up uses its own latch, key_Up_press, in the same way as Down. With only entries 22
            // and 23 involved, Up and Down both toggle between the two.
            if (GamePad.GetState(PlayerIndex.One).DPad.Up == ButtonState.Released)
            {
                key_Up_press = true;
            }
            if (GamePad.GetState(PlayerIndex.One).DPad.Up == ButtonState.Pressed && currentGameState != GameState.LOBBY && currentGameState != GameState.OPCION1 && currentGameState != GameState.START && currentGameState != GameState.OPCION2)
            {
                if (mAlphaValue22 == 255 && key_Up_press)
                {
                    mAlphaValue23 = 255;
                    mAlphaValue22 = 180;
                    key_Up_press = false;
                }
                else if (mAlphaValue23 == 255 && key_Up_press)
                {
                    mAlphaValue22 = 255;
                    mAlphaValue23 = 180;
                    key_Up_press = false;
                }
            }
        }
        playerIndex = playerIndex + 1;
    }
    // Dispatcher for A. There is no break, so every pad holding A runs the whole body in this
    // call. The blocks inside are checked in order, and each block relies on the fields the
    // earlier blocks have already written.
    playerIndex = PlayerIndex.One;
    while (playerIndex <= PlayerIndex.Four)
    {
        if (GamePad.GetState(playerIndex).Buttons.A == ButtonState.Pressed)
        {
            // Starts level 0. The test reads only currentcontrolniveles (Cero) and cargavalor at
            // or below zero; it does not read currentGameState. Setting cargavalor to 1000 inside
            // the block makes every later level block, which all need cargavalor <= 0, skip this
            // same press.
            if (currentcontrolniveles == controlniveles.Cero && cargavalor <= 0)
            {
                menuintroinstance.Stop();
                niveljugado = 1;
                level++;
                // The level component gets the camera by ref and joins Components, so the game
                // updates it together with its other components. DrawOrder 2 places it relative to
                // the other drawable components; later levels use 4 through 9.
                level00 = new Level00(this, ref camera);
                Components.Add(level00);
                level00.Visible = true;
                currentGameState = GameState.LEVEL00;
                level00.DrawOrder = 2;
                sky.Visible = true;
                iniciogame = TimeSpan.Zero;
                timeshoot = TimeSpan.Zero;
                // controlcambionivel holds the X and Z of nivel1position, (-18717, 0) against
                // (-18717, 110, 0). The level-1 to level-5 blocks pair these two values the same
                // way.
                controlcambionivel = new Vector2(-18717f, 0f);
                Controlenergiaenemigo = 100;
                Controlenergiaenemigo1 = 100;
                Controlenergiaenemigo2 = 100;
                Controlenergiaenemigo3 = 100;
                controlangulotorreta1 = 100f;
                controlangulotorreta2 = 100f;
                controlangulotorreta3 = 100f;
                controlangulotorreta4 = 100f;
                // Every level block gives the mission three minutes and sets barra1.Valor to 1000.
                timemission = new TimeSpan(0, 3, 0);
                barra1.Valor = 1000;
                // Several fields are written more than once in this block, and the last write
                // wins. The results are score 0, health 400 (the 300 is overwritten), and camera
                // at (0, 200, 0) after passing through (0, 150, 0). lives starts at 3 here, and
                // the later level blocks increment it.
                score = 0;
                lives = 3;
                cargavalor = 1000;
                camera.Position = new Vector3(0f, 150f, 0f);
                bullets = 100;
                health = 300;
                score = 0;
                controlpostank1 = 50;
                controlpostank2 = 50;
                controlpostank3 = 50;
                controlpostank4 = 50;
                sonidomenuinstancia.Play();
                camera.Position = new Vector3(0f, 150f, 0f);
                // The four Controlposicionenemigo and four Controlenergiaenemigo fields are reset
                // to 100, and the four turret angles to 100f. Every level block does this, so each
                // level starts with the same enemy values.
                Controlposicionenemigo = 100;
                Controlposicionenemigo1 = 100;
                Controlposicionenemigo2 = 100;
                Controlposicionenemigo3 = 100;
                // Enemy heights use 50 as their Y. tankposition2/3 and the damage
                // positions go to -10000 in Y, which puts them out of play.
                shipMintrucuPosition = new Vector3(-3096f, 50f, -697f);
                shipMaxtrucuPosition = new Vector3(-14929f, 50f, -13242f);
                tankposition = new Vector3(-4469f, 50f, -1900f);
                tankposition1 = new Vector3(-6728f, 50f, -800f);
                tankposition2 = new Vector3(-25000f, -10000f, -6800f);
                tankposition3 = new Vector3(-25000f, -10000f, -7127f);
                // controlkits goes back to 100 and controlmusica to 200 in each level block. In
                // this block, unlike the save blocks that follow, nothing is written to the Save
                // fields and SaveGameData is not called.
                controlkits = 100;
                tankpositiondamage = new Vector3(-25000f, -10000f, 25000f);
                tankpositiondamage1 = new Vector3(-25000f, -10000f, 25000f);
                tankpositiondamage2 = new Vector3(-25000f, -10000f, 25000f);
                tankpositiondamage3 = new Vector3(-25000f, -10000f, 25000f);
                controlmusica = 200;
                nivel1position = new Vector3(-18717f, 110f, 0f);
                controlpostank1 = 50;
                controlpostank2 = 50;
                controlpostank3 = 50;
                controlpostank4 = 50;
                health = 400;
                camera.Position = new Vector3(0f, 200f, 0f);
            }
            // Finishing level 0 in trial mode does not load level 1. The state moves to TRIAL,
            // where B returns to the lobby and X opens the marketplace. If a purchase later clears
            // IsTrialMode, the TRIAL check further down loads level 1.
            if (currentcontrolniveles == controlniveles.Primero && cargavalor <= 0 && currentGameState == GameState.LEVEL_CHANGE && Guide.IsTrialMode)
            {
                controltrial = 200;
                currentGameState = GameState.TRIAL;
            }
            // Level 1, full version only. It is chosen when the statistics screen set
            // currentcontrolniveles to Primero and the state is still LEVEL_CHANGE. Level 1 is
            // built and added before level00 is disposed.
            if (currentcontrolniveles == controlniveles.Primero && cargavalor <= 0 && currentGameState == GameState.LEVEL_CHANGE && !Guide.IsTrialMode)
            {
                level01 = new Level01(this, ref camera);
                niveljugado++;
                Components.Add(level01);
                level01.Visible = true;
                timeshoot = TimeSpan.Zero;
                level++;
                iniciogame = TimeSpan.Zero;
                level01.DrawOrder = 4;
                level00.Dispose();
                barra1.Valor = 1000;
                // Each later level adds one life instead of resetting the count. For example, 3
                // lives going into this block become 4.
                lives++;
                timemission = new TimeSpan(0, 3, 0);
                nivel2position = new Vector3(-8149f, 110f, -15620f);
                Controlenergiaenemigo = 100;
                Controlenergiaenemigo1 = 100;
                Controlenergiaenemigo2 = 100;
                Controlenergiaenemigo3 = 100;
                controlcambionivel = new Vector2(-8149f, -15620f);
                currentGameState = GameState.LEVEL01;
                cargavalor = 1000;
                controlangulotorreta1 = 100f;
                controlangulotorreta2 = 100f;
                controlangulotorreta3 = 100f;
                controlangulotorreta4 = 100f;
                camera.Position = new Vector3(0f, 110f, 0f);
                bullets = 100;
                sonidomenuinstancia.Play();
                health = 300;
                Controlposicionenemigo = 100;
                Controlposicionenemigo1 = 100;
                Controlposicionenemigo2 = 100;
                Controlposicionenemigo3 = 100;
                tankpositiondamage2 = new Vector3(0f, -10000f, 0f);
                tankpositiondamage3 = new Vector3(0f, -10000f, 0f);
                tankposition = new Vector3(5000f, 50f, -300f);
                tankposition1 = new Vector3(7100f, 50f, 598f);
                controlkits = 100;
                // currentGameState was set to LEVEL01 just above, so only the LEVEL01 test matches
                // and savelevel becomes 1. The load block reads savelevel back to pick the level
                // state. It has no branch for a savelevel of 8.
                if (currentGameState == GameState.LEVEL00)
                {
                    savelevel = 0;
                }
                if (currentGameState == GameState.LEVEL01)
                {
                    savelevel = 1;
                }
                if (currentGameState == GameState.LEVEL02)
                {
                    savelevel = 2;
                }
                if (currentGameState == GameState.LEVEL03)
                {
                    savelevel = 3;
                }
                if (currentGameState == GameState.LEVEL04)
                {
                    savelevel = 4;
                }
                if (currentGameState == GameState.LEVEL05)
                {
                    savelevel = 5;
                }
                if (currentGameState == GameState.LEVEL06)
                {
                    savelevel = 6;
                }
                if (currentGameState == GameState.LEVEL07)
                {
                    savelevel = 7;
                }
                if (currentGameState == GameState.LEVEL09)
                {
                    savelevel = 9;
                }
                if (currentGameState == GameState.LEVEL10)
                {
                    savelevel = 10;
                }
                // The camera was placed at (0, 110, 0) earlier in this block, so the saved
                // integers are 0, 110 and 0. The casts truncate toward zero: 110.9 would be stored
                // as 110.
                SavecamerapositionX = (int)camera.Position.X;
                SavecamerapositionY = (int)camera.Position.Y;
                SavecamerapositionZ = (int)camera.Position.Z;
                // The Save fields are captured before the final writes below. Savehealth records
                // 300 and Saveammunition 100, while play actually starts with health 400 and the
                // camera at (0, 200, 0).
                Savehealth = health;
                Saveammunition = bullets;
                // score1 takes the current score, and score2 keeps the larger of its old value and
                // the current score. For example, score2 = 500 with score = 300 leaves 500, while
                // score = 800 raises it to 800.
                score1 = score;
                if (score2 < score1)
                {
                    score2 = score;
                }
                // Difficulty is saved as 1, 2 or 3. For any other value of currentdificultadjuego,
                // Savedificultadlevel keeps whatever it held before.
                if (currentdificultadjuego == Dificultadjuego.Easy)
                {
                    Savedificultadlevel = 1;
                }
                else if (currentdificultadjuego == Dificultadjuego.Normal)
                {
                    Savedificultadlevel = 2;
                }
                else if (currentdificultadjuego == Dificultadjuego.Hard)
                {
                    Savedificultadlevel = 3;
                }
                controlmusica = 200;
                mAlphaValue13 = 255;
                // Saving is skipped when the device is not connected. The Save fields are still
                // updated in memory, so a later save on a connected device writes these values.
                if (device.IsConnected)
                {
                    SaveGameData(device);
                }
                controlpostank1 = 50;
                controlpostank2 = 50;
                controlpostank3 = 50;
                controlpostank4 = 50;
                health = 400;
                camera.Position = new Vector3(0f, 200f, 0f);
            }
            // Level 2. Like level 0, the test does not read currentGameState, only
            // currentcontrolniveles (segundo) and cargavalor. level02 is added before level01 is
            // disposed.
            if (currentcontrolniveles == controlniveles.segundo && cargavalor <= 0)
            {
                level02 = new Level02(this, ref camera);
                Components.Add(level02);
                niveljugado++;
                level02.Visible = true;
                level01.Dispose();
                level++;
                iniciogame = TimeSpan.Zero;
                timemission = new TimeSpan(0, 3, 0);
                level02.DrawOrder = 5;
                controlcambionivel = new Vector2(6647f, -18780f);
                nivel3position = new Vector3(6647f, 110f, -18780f);
                cargavalor = 1000;
                timeshoot = TimeSpan.Zero;
                lives++;
                barra1.Valor = 1000;
                camera.Position = new Vector3(0f, 110f, 0f);
                bullets = 100;
                controlangulotorreta1 = 100f;
                controlangulotorreta2 = 100f;
                controlangulotorreta3 = 100f;
                controlangulotorreta4 = 100f;
                currentGameState = GameState.LEVEL02;
                Controlenergiaenemigo = 100;
                Controlenergiaenemigo1 = 100;
                Controlenergiaenemigo2 = 100;
                Controlenergiaenemigo3 = 100;
                sonidomenuinstancia.Play();
                camera.Position = new Vector3(0f, 110f, 0f);
                Controlposicionenemigo = 100;
                Controlposicionenemigo1 = 100;
                Controlposicionenemigo2 = 100;
                Controlposicionenemigo3 = 100;
                // All four damage positions move to Y = -10000, which level 1 did only for the
                // last two. The two active enemies are placed at Y 50 near the start.
                tankpositiondamage = new Vector3(0f, -10000f, 0f);
                tankpositiondamage1 = new Vector3(0f, -10000f, 0f);
                tankpositiondamage2 = new Vector3(0f, -10000f, 0f);
                tankpositiondamage3 = new Vector3(0f, -10000f, 0f);
                tankposition = new Vector3(6500f, 50f, -1000f);
                tankposition1 = new Vector3(5357f, 50f, -1250f);
                controlkits = 100;
                if (currentGameState == GameState.LEVEL00)
                {
                    savelevel = 0;
                }
                if (currentGameState == GameState.LEVEL01)
                {
                    savelevel = 1;
                }
                if (currentGameState == GameState.LEVEL02)
                {
                    savelevel = 2;
                }
                if (currentGameState == GameState.LEVEL03)
                {
                    savelevel = 3;
                }
                if (currentGameState == GameState.LEVEL04)
                {
                    savelevel = 4;
                }
                if (currentGameState == GameState.LEVEL05)
                {
                    savelevel = 5;
                }
                if (currentGameState == GameState.LEVEL06)
                {
                    savelevel = 6;
                }
                if (currentGameState == GameState.LEVEL07)
                {
                    savelevel = 7;
                }
                if (currentGameState == GameState.LEVEL09)
                {
                    savelevel = 9;
                }
                if (currentGameState == GameState.LEVEL10)
                {
                    savelevel = 10;
                }
                // The camera was set to (0, 110, 0) a few steps earlier, so the save records 0,
                // 110, 0. Health is saved as 300, and after the save it is raised to 400.
                SavecamerapositionX = (int)camera.Position.X;
                SavecamerapositionY = (int)camera.Position.Y;
                SavecamerapositionZ = (int)camera.Position.Z;
                Savehealth = health;
                Saveammunition = bullets;
                score1 = score;
                if (score2 < score1)
                {
                    score2 = score;
                }
                if (currentdificultadjuego == Dificultadjuego.Easy)
                {
                    Savedificultadlevel = 1;
                }
                else if (currentdificultadjuego == Dificultadjuego.Normal)
                {
                    Savedificultadlevel = 2;
                }
                else if (currentdificultadjuego == Dificultadjuego.Hard)
                {
                    Savedificultadlevel = 3;
                }
                controlmusica = 200;
                mAlphaValue13 = 255;
                if (device.IsConnected)
                {
                    SaveGameData(device);
                }
                controlpostank1 = 50;
                controlpostank2 = 50;
                controlpostank3 = 50;
                controlpostank4 = 50;
                health = 400;
                camera.Position = new Vector3(0f, 200f, 0f);
            }
            // Level 3 uses the same sequence. The difference is that health is set to 100 before
            // the save, so Savehealth records 100 while the final write still gives 400.
            if (currentcontrolniveles == controlniveles.tercero && cargavalor <= 0)
            {
                level03 = new Level03(this, ref camera);
                Components.Add(level03);
                level03.Visible = true;
                niveljugado++;
                level++;
                iniciogame = TimeSpan.Zero;
                timemission = new TimeSpan(0, 3, 0);
                level02.Dispose();
                level03.DrawOrder = 6;
                currentGameState = GameState.LEVEL03;
                controlcambionivel = new Vector2(10128f, -25275f);
                cargavalor = 1000;
                nivel4position = new Vector3(10128f, 110f, -25275f);
                camera.Position = new Vector3(0f, 110f, 0f);
                bullets = 100;
                timeshoot = TimeSpan.Zero;
                lives++;
                barra1.Valor = 1000;
                sonidomenuinstancia.Play();
                camera.Position = new Vector3(0f, 110f, 0f);
                Controlposicionenemigo = 100;
                Controlposicionenemigo1 = 100;
                Controlposicionenemigo2 = 100;
                Controlposicionenemigo3 = 100;
                Controlenergiaenemigo = 100;
                Controlenergiaenemigo1 = 100;
                Controlenergiaenemigo2 = 100;
                Controlenergiaenemigo3 = 100;
                controlangulotorreta1 = 100f;
                controlangulotorreta2 = 100f;
                controlangulotorreta3 = 100f;
                controlangulotorreta4 = 100f;
                tankpositiondamage = new Vector3(0f, -10000f, 0f);
                tankpositiondamage1 = new Vector3(0f, -10000f, 0f);
                tankpositiondamage2 = new Vector3(0f, -10000f, 0f);
                tankpositiondamage3 = new Vector3(0f, -10000f, 0f);
                tankposition = new Vector3(4900f, 50f, -2494f);
                tankposition1 = new Vector3(3900f, 50f, -3652f);
                health = 100;
                controlkits = 100;
                if (currentGameState == GameState.LEVEL00)
                {
                    savelevel = 0;
                }
                if (currentGameState == GameState.LEVEL01)
                {
                    savelevel = 1;
                }
                if (currentGameState == GameState.LEVEL02)
                {
                    savelevel = 2;
                }
                if (currentGameState == GameState.LEVEL03)
                {
                    savelevel = 3;
                }
                if (currentGameState == GameState.LEVEL04)
                {
                    savelevel = 4;
                }
                if (currentGameState == GameState.LEVEL05)
                {
                    savelevel = 5;
                }
                if (currentGameState == GameState.LEVEL06)
                {
                    savelevel = 6;
                }
                if (currentGameState == GameState.LEVEL07)
                {
                    savelevel = 7;
                }
                if (currentGameState == GameState.LEVEL09)
                {
                    savelevel = 9;
                }
                if (currentGameState == GameState.LEVEL10)
                {
                    savelevel = 10;
                }
                SavecamerapositionX = (int)camera.Position.X;
                SavecamerapositionY = (int)camera.Position.Y;
                SavecamerapositionZ = (int)camera.Position.Z;
                Savehealth = health;
                Saveammunition = bullets;
                // Resetting to Cero here matters for the remaining pads in this loop. The Cero
                // block that starts level 0 comes earlier in the loop body, and cargavalor is now
                // 1000, so that block cannot fire until cargavalor falls to zero or below again.
                currentcontrolniveles = controlniveles.Cero;
                score1 = score;
                if (score2 < score1)
                {
                    score2 = score;
                }
                if (currentdificultadjuego == Dificultadjuego.Easy)
                {
                    Savedificultadlevel = 1;
                }
                else if (currentdificultadjuego == Dificultadjuego.Normal)
                {
                    Savedificultadlevel = 2;
                }
                else if (currentdificultadjuego == Dificultadjuego.Hard)
                {
                    Savedificultadlevel = 3;
                }
                controlmusica = 200;
                mAlphaValue13 = 255;
                if (device.IsConnected)
                {
                    SaveGameData(device);
                }
                controlpostank1 = 50;
                controlpostank2 = 50;
                controlpostank3 = 50;
                controlpostank4 = 50;
                health = 400;
                camera.Position = new Vector3(0f, 200f, 0f);
            }
            // Level 4 places its two enemies at the same coordinates as levels 3, 5 and 6. It also
            // sets arranquegame to true at the end, which levels 1 to 3 do not.
            if (currentcontrolniveles == controlniveles.cuarto && cargavalor <= 0)
            {
                level04 = new Level04(this, ref camera);
                Components.Add(level04);
                level04.Visible = true;
                niveljugado++;
                timemission = new TimeSpan(0, 3, 0);
                // level03 is disposed only after level04 has been created and added, matching the
                // order in the earlier blocks.
                level03.Dispose();
                iniciogame = TimeSpan.Zero;
                level04.DrawOrder = 7;
                level++;
                timeshoot = TimeSpan.Zero;
                currentGameState = GameState.LEVEL04;
                controlcambionivel = new Vector2(-4163f, -16614f);
                cargavalor = 1000;
                nivel5position = new Vector3(-4163f, 110f, -16614f);
                camera.Position = new Vector3(0f, 110f, 0f);
                bullets = 100;
                lives++;
                barra1.Valor = 1000;
                controlmusica = 200;
                sonidomenuinstancia.Play();
                camera.Position = new Vector3(0f, 110f, 0f);
                Controlposicionenemigo = 100;
                Controlposicionenemigo1 = 100;
                Controlposicionenemigo2 = 100;
                Controlposicionenemigo3 = 100;
                Controlenergiaenemigo = 100;
                Controlenergiaenemigo1 = 100;
                Controlenergiaenemigo2 = 100;
                Controlenergiaenemigo3 = 100;
                controlangulotorreta1 = 100f;
                controlangulotorreta2 = 100f;
                controlangulotorreta3 = 100f;
                controlangulotorreta4 = 100f;
                tankpositiondamage = new Vector3(0f, -10000f, 0f);
                tankpositiondamage1 = new Vector3(0f, -10000f, 0f);
                tankpositiondamage2 = new Vector3(0f, -10000f, 0f);
                tankpositiondamage3 = new Vector3(0f, -10000f, 0f);
                tankposition = new Vector3(4900f, 50f, -2494f);
                tankposition1 = new Vector3(3900f, 50f, -3652f);
                health = 100;
                controlkits = 100;
                if (currentGameState == GameState.LEVEL00)
                {
                    savelevel = 0;
                }
                if (currentGameState == GameState.LEVEL01)
                {
                    savelevel = 1;
                }
                if (currentGameState == GameState.LEVEL02)
                {
                    savelevel = 2;
                }
                if (currentGameState == GameState.LEVEL03)
                {
                    savelevel = 3;
                }
                if (currentGameState == GameState.LEVEL04)
                {
                    savelevel = 4;
                }
                if (currentGameState == GameState.LEVEL05)
                {
                    savelevel = 5;
                }
                if (currentGameState == GameState.LEVEL06)
                {
                    savelevel = 6;
                }
                if (currentGameState == GameState.LEVEL07)
                {
                    savelevel = 7;
                }
                if (currentGameState == GameState.LEVEL09)
                {
                    savelevel = 9;
                }
                if (currentGameState == GameState.LEVEL10)
                {
                    savelevel = 10;
                }
                SavecamerapositionX = (int)camera.Position.X;
                SavecamerapositionY = (int)camera.Position.Y;
                SavecamerapositionZ = (int)camera.Position.Z;
                Savehealth = health;
                Saveammunition = bullets;
                score1 = score;
                if (score2 < score1)
                {
                    score2 = score;
                }
                if (currentdificultadjuego == Dificultadjuego.Easy)
                {
                    Savedificultadlevel = 1;
                }
                else if (currentdificultadjuego == Dificultadjuego.Normal)
                {
                    Savedificultadlevel = 2;
                }
                else if (currentdificultadjuego == Dificultadjuego.Hard)
                {
                    Savedificultadlevel = 3;
                }
                controlmusica = 200;
                mAlphaValue13 = 255;
                if (device.IsConnected)
                {
                    SaveGameData(device);
                }
                controlpostank1 = 50;
                controlpostank2 = 50;
                controlpostank3 = 50;
                controlpostank4 = 50;
                health = 400;
                arranquegame = true;
                camera.Position = new Vector3(0f, 200f, 0f);
            }
            // Level 5 follows the level 4 sequence, with DrawOrder 8 and controlcambionivel at the
            // X and Z of nivel6position. It resets currentcontrolniveles to Cero after the save.
            if (currentcontrolniveles == controlniveles.quinto && cargavalor <= 0)
            {
                level05 = new Level05(this, ref camera);
                Components.Add(level05);
                level05.Visible = true;
                niveljugado++;
                timemission = new TimeSpan(0, 3, 0);
                level04.Dispose();
                iniciogame = TimeSpan.Zero;
                level05.DrawOrder = 8;
                level++;
                timeshoot = TimeSpan.Zero;
                currentGameState = GameState.LEVEL05;
                controlcambionivel = new Vector2(-2611f, -17510f);
                cargavalor = 1000;
                nivel6position = new Vector3(-2611f, 110f, -17510f);
                camera.Position = new Vector3(0f, 110f, 0f);
                bullets = 100;
                lives++;
                barra1.Valor = 1000;
                controlmusica = 200;
                sonidomenuinstancia.Play();
                camera.Position = new Vector3(0f, 110f, 0f);
                Controlposicionenemigo = 100;
                Controlposicionenemigo1 = 100;
                Controlposicionenemigo2 = 100;
                Controlposicionenemigo3 = 100;
                Controlenergiaenemigo = 100;
                Controlenergiaenemigo1 = 100;
                Controlenergiaenemigo2 = 100;
                Controlenergiaenemigo3 = 100;
                controlangulotorreta1 = 100f;
                controlangulotorreta2 = 100f;
                controlangulotorreta3 = 100f;
                controlangulotorreta4 = 100f;
                tankpositiondamage = new Vector3(0f, -10000f, 0f);
                tankpositiondamage1 = new Vector3(0f, -10000f, 0f);
                tankpositiondamage2 = new Vector3(0f, -10000f, 0f);
                tankpositiondamage3 = new Vector3(0f, -10000f, 0f);
                tankposition = new Vector3(4900f, 50f, -2494f);
                tankposition1 = new Vector3(3900f, 50f, -3652f);
                health = 100;
                controlkits = 100;
                if (currentGameState == GameState.LEVEL00)
                {
                    savelevel = 0;
                }
                if (currentGameState == GameState.LEVEL01)
                {
                    savelevel = 1;
                }
                if (currentGameState == GameState.LEVEL02)
                {
                    savelevel = 2;
                }
                if (currentGameState == GameState.LEVEL03)
                {
                    savelevel = 3;
                }
                if (currentGameState == GameState.LEVEL04)
                {
                    savelevel = 4;
                }
                if (currentGameState == GameState.LEVEL05)
                {
                    savelevel = 5;
                }
                if (currentGameState == GameState.LEVEL06)
                {
                    savelevel = 6;
                }
                if (currentGameState == GameState.LEVEL07)
                {
                    savelevel = 7;
                }
                if (currentGameState == GameState.LEVEL09)
                {
                    savelevel = 9;
                }
                if (currentGameState == GameState.LEVEL10)
                {
                    savelevel = 10;
                }
                SavecamerapositionX = (int)camera.Position.X;
                SavecamerapositionY = (int)camera.Position.Y;
                SavecamerapositionZ = (int)camera.Position.Z;
                Savehealth = health;
                Saveammunition = bullets;
                currentcontrolniveles = controlniveles.Cero;
                score1 = score;
                if (score2 < score1)
                {
                    score2 = score;
                }
                if (currentdificultadjuego == Dificultadjuego.Easy)
                {
                    Savedificultadlevel = 1;
                }
                else if (currentdificultadjuego == Dificultadjuego.Normal)
                {
                    Savedificultadlevel = 2;
                }
                else if (currentdificultadjuego == Dificultadjuego.Hard)
                {
                    Savedificultadlevel = 3;
                }
                controlmusica = 200;
                mAlphaValue13 = 255;
                if (device.IsConnected)
                {
                    SaveGameData(device);
                }
                controlpostank1 = 50;
                controlpostank2 = 50;
                controlpostank3 = 50;
                controlpostank4 = 50;
                health = 400;
                arranquegame = true;
                camera.Position = new Vector3(0f, 200f, 0f);
            }
            // Level 6 is the last level in this chain. currentcontrolniveles is set to Cero both
            // after the save and at the end. No later block in the chain tests for a seventh
            // value.
            if (currentcontrolniveles == controlniveles.sexto && cargavalor <= 0)
            {
                level06 = new Level06(this, ref camera);
                Components.Add(level06);
                level06.Visible = true;
                niveljugado++;
                timemission = new TimeSpan(0, 3, 0);
                level05.Dispose();
                iniciogame = TimeSpan.Zero;
                level06.DrawOrder = 9;
                level++;
                timeshoot = TimeSpan.Zero;
                currentGameState = GameState.LEVEL06;
                controlcambionivel = new Vector2(-4163f, -16614f);
                cargavalor = 1000;
                nivel7position = new Vector3(9374f, 110f, -18353f);
                camera.Position = new Vector3(0f, 110f, 0f);
                bullets = 100;
                lives++;
                barra1.Valor = 1000;
                controlmusica = 200;
                sonidomenuinstancia.Play();
                camera.Position = new Vector3(0f, 110f, 0f);
                Controlposicionenemigo = 100;
                Controlposicionenemigo1 = 100;
                Controlposicionenemigo2 = 100;
                Controlposicionenemigo3 = 100;
                Controlenergiaenemigo = 100;
                Controlenergiaenemigo1 = 100;
                Controlenergiaenemigo2 = 100;
                Controlenergiaenemigo3 = 100;
                controlangulotorreta1 = 100f;
                controlangulotorreta2 = 100f;
                controlangulotorreta3 = 100f;
                controlangulotorreta4 = 100f;
                tankpositiondamage = new Vector3(0f, -10000f, 0f);
                tankpositiondamage1 = new Vector3(0f, -10000f, 0f);
                tankpositiondamage2 = new Vector3(0f, -10000f, 0f);
                tankpositiondamage3 = new Vector3(0f, -10000f, 0f);
                tankposition = new Vector3(4900f, 50f, -2494f);
                tankposition1 = new Vector3(3900f, 50f, -3652f);
                health = 100;
                controlkits = 100;
                if (currentGameState == GameState.LEVEL00)
                {
                    savelevel = 0;
                }
                if (currentGameState == GameState.LEVEL01)
                {
                    savelevel = 1;
                }
                if (currentGameState == GameState.LEVEL02)
                {
                    savelevel = 2;
                }
                if (currentGameState == GameState.LEVEL03)
                {
                    savelevel = 3;
                }
                if (currentGameState == GameState.LEVEL04)
                {
                    savelevel = 4;
                }
                if (currentGameState == GameState.LEVEL05)
                {
                    savelevel = 5;
                }
                if (currentGameState == GameState.LEVEL06)
                {
                    savelevel = 6;
                }
                if (currentGameState == GameState.LEVEL07)
                {
                    savelevel = 7;
                }
                if (currentGameState == GameState.LEVEL09)
                {
                    savelevel = 9;
                }
                if (currentGameState == GameState.LEVEL10)
                {
                    savelevel = 10;
                }
                SavecamerapositionX = (int)camera.Position.X;
                SavecamerapositionY = (int)camera.Position.Y;
                SavecamerapositionZ = (int)camera.Position.Z;
                Savehealth = health;
                Saveammunition = bullets;
                currentcontrolniveles = controlniveles.Cero;
                score1 = score;
                if (score2 < score1)
                {
                    score2 = score;
                }
                if (currentdificultadjuego == Dificultadjuego.Easy)
                {
                    Savedificultadlevel = 1;
                }
                else if (currentdificultadjuego == Dificultadjuego.Normal)
                {
                    Savedificultadlevel = 2;
                }
                else if (currentdificultadjuego == Dificultadjuego.Hard)
                {
                    Savedificultadlevel = 3;
                }
                controlmusica = 200;
                mAlphaValue13 = 255;
                if (device.IsConnected)
                {
                    SaveGameData(device);
                }
                controlpostank1 = 50;
                controlpostank2 = 50;
                controlpostank3 = 50;
                controlpostank4 = 50;
                health = 400;
                arranquegame = true;
                currentcontrolniveles = controlniveles.Cero;
                camera.Position = new Vector3(0f, 200f, 0f);
            }
            // On the final screen, A returns to the lobby. No other fields are reset here.
            if (currentGameState == GameState.FINAL)
            {
                currentGameState = GameState.LOBBY;
            }
            // Continue from a save. This block is selected by currentcontrolniveles == load and
            // cargavalor at or below zero, and setting cargavalor to 1000 consumes the press. The
            // enemy and damage positions are moved out of play before the saved level state is
            // chosen.
            if (currentcontrolniveles == controlniveles.load && cargavalor <= 0)
            {
                abcd = 200;
                sonidomenuinstancia.Play();
                Controlposicionenemigo = 100;
                Controlposicionenemigo1 = 100;
                Controlposicionenemigo2 = 100;
                Controlposicionenemigo3 = 100;
                tankpositiondamage = new Vector3(0f, -10000f, 0f);
                tankpositiondamage1 = new Vector3(0f, -10000f, 0f);
                tankpositiondamage2 = new Vector3(0f, -10000f, 0f);
                tankpositiondamage3 = new Vector3(0f, -10000f, 0f);
                cargavalor = 1000;
                health = 200;
                // armadura is assigned from Savehealth before GetSavedData runs, so at first it
                // takes the value held in memory. Each savelevel branch below assigns it again
                // after the read.
                armadura = Savehealth;
                controlkits = 100;
                // GetSavedData fills the Save fields only when the device is connected. Without a
                // device, the branches below use the values already in memory from the last save
                // in this session.
                if (device.IsConnected)
                {
                    GetSavedData(device);
                }
                // This maps the saved 1, 2 or 3 back to a difficulty. Any other value leaves
                // currentdificultadjuego unchanged.
                if (Savedificultadlevel == 1)
                {
                    currentdificultadjuego = Dificultadjuego.Easy;
                }
                else if (Savedificultadlevel == 2)
                {
                    currentdificultadjuego = Dificultadjuego.Normal;
                }
                else if (Savedificultadlevel == 3)
                {
                    currentdificultadjuego = Dificultadjuego.Hard;
                }
                // Both active enemy positions are pushed 25000 units away on Z, which is out of
                // the way until a level branch or level logic places them again.
                tankposition1 = new Vector3(0f, 0f, -25000f);
                tankposition = new Vector3(0f, 0f, 25000f);
                score = score1;
                paused = false;
                camaradaño = 100;
                mAlphaValue16 = 180;
                // Each branch restores health and armadura from Savehealth and sets controlaipos
                // to 100. If savelevel has no matching branch, for example 8, the state stays as
                // it was. Level 0 differs: bullets are fixed at 200 instead of read from the save,
                // and one enemy is placed at (3000, 0, -4000).
                if (savelevel == 0)
                {
                    currentGameState = GameState.LEVEL00;
                    camera.Position = new Vector3(SavecamerapositionX, SavecamerapositionY, SavecamerapositionZ);
                    controlmusica = 200;
                    health = Savehealth;
                    bullets = 200;
                    armadura = Savehealth;
                    tankposition = new Vector3(3000f, 0f, -4000f);
                    controlaipos = 100;
                }
                // For level 1, only Y comes from the save. X and Z are fixed at -1010 and 500, so
                // a save made at (0, 110, 0) resumes at (-1010, 110, 500).
                if (savelevel == 1)
                {
                    currentGameState = GameState.LEVEL01;
                    camera.Position = new Vector3(-1010f, SavecamerapositionY, 500f);
                    controlmusica = 200;
                    health = Savehealth;
                    bullets = Saveammunition;
                    armadura = Savehealth;
                    controlaipos = 100;
                }
                if (savelevel == 2)
                {
                    currentGameState = GameState.LEVEL02;
                    camera.Position = new Vector3(SavecamerapositionX, SavecamerapositionY, SavecamerapositionZ);
                    controlmusica = 200;
                    health = Savehealth;
                    bullets = Saveammunition;
                    armadura = Savehealth;
                    controlaipos = 100;
                }
                if (savelevel == 3)
                {
                    currentGameState = GameState.LEVEL03;
                    camera.Position = new Vector3(SavecamerapositionX, SavecamerapositionY, SavecamerapositionZ);
                    controlmusica = 200;
                    health = Savehealth;
                    bullets = Saveammunition;
                    armadura = Savehealth;
                    controlaipos = 100;
                }
                // For level 4, Z is fixed at -400. X and Y still come from the save.
                if (savelevel == 4)
                {
                    currentGameState = GameState.LEVEL04;
                    camera.Position = new Vector3(SavecamerapositionX, SavecamerapositionY, -400f);
                    controlmusica = 200;
                    health = Savehealth;
                    bullets = Saveammunition;
                    armadura = Savehealth;
                    controlaipos = 100;
                }
                if (savelevel == 5)
                {
                    currentGameState = GameState.LEVEL05;
                    camera.Position = new Vector3(SavecamerapositionX, SavecamerapositionY, SavecamerapositionZ);
                    controlmusica = 200;
                    health = Savehealth;
                    bullets = Saveammunition;
                    armadura = Savehealth;
                    controlaipos = 100;
                }
                if (savelevel == 6)
                {
                    currentGameState = GameState.LEVEL06;
                    camera.Position = new Vector3(SavecamerapositionX, SavecamerapositionY, SavecamerapositionZ);
                    controlmusica = 200;
                    health = Savehealth;
                    bullets = Saveammunition;
                    armadura = Savehealth;
                    controlaipos = 100;
                }
                if (savelevel == 7)
                {
                    currentGameState = GameState.LEVEL07;
                    camera.Position = new Vector3(SavecamerapositionX, SavecamerapositionY, SavecamerapositionZ);
                    controlmusica = 200;
                    health = Savehealth;
                    bullets = Saveammunition;
                    armadura = Savehealth;
                    controlaipos = 100;
                }
                if (savelevel == 9)
                {
                    currentGameState = GameState.LEVEL09;
                    camera.Position = new Vector3(SavecamerapositionX, SavecamerapositionY, SavecamerapositionZ);
                    controlmusica = 200;
                    health = Savehealth;
                    bullets = Saveammunition;
                    armadura = Savehealth;
                    controlaipos = 100;
                }
                if (savelevel == 10)
                {
                    currentGameState = GameState.LEVEL10;
                    camera.Position = new Vector3(SavecamerapositionX, SavecamerapositionY, SavecamerapositionZ);
                    controlmusica = 200;
                    health = Savehealth;
                    bullets = Saveammunition;
                    armadura = Savehealth;
                    controlaipos = 100;
                }
            }
            // On the statistics screen, A picks the next level from controllevel: 100 to Primero,
            // 200 to segundo, 300 to tercero, 400 to cuarto, 500 to quinto, 600 to sexto, and 700
            // back to Cero. The state becomes LEVEL_CHANGE. The level blocks above have already
            // been checked in this pass, so the level loads on a later A press.
            if (controllevel == 100 && currentGameState == GameState.ESTADISTICAS)
            {
                currentGameState = GameState.LEVEL_CHANGE;
                currentcontrolniveles = controlniveles.Primero;
                tankpositiondamage = new Vector3(0f, -10000f, 0f);
                tankpositiondamage1 = new Vector3(0f, -10000f, 0f);
                camaradamage = false;
                tankposition = new Vector3(0f, 0f, -25000f);
                // If the storage device has gone, a one-button alert is shown and the game returns
                // to START. Setting lobbyarranque to 1000 re-arms the Start handler at the top, so
                // the player can pick a device again.
                if (!Guide.IsVisible && !device.IsConnected)
                {
                    Guide.BeginShowMessageBox("Combat Tanks II", "The Storage device has been disconnected. You will now be returned to the Start menu", new string[]
                    {
                        "Ok"
                    }, 0, MessageBoxIcon.Alert, confirmwarning, null);
                    currentGameState = GameState.START;
                    lobbyarranque = 1000;
                }
            }
            else
            {
                // Same change for controllevel 200. The branches for 200 and above only move the
                // first two damage positions off in the 200 case. In the 300 to 700 cases, only
                // tankposition is reset.
                if (controllevel == 200 && currentGameState == GameState.ESTADISTICAS)
                {
                    currentGameState = GameState.LEVEL_CHANGE;
                    currentcontrolniveles = controlniveles.segundo;
                    camaradamage = false;
                    tankposition = new Vector3(0f, 0f, -25000f);
                    tankpositiondamage = new Vector3(0f, -10000f, 0f);
                    tankpositiondamage1 = new Vector3(0f, -10000f, 0f);
                    if (!Guide.IsVisible && !device.IsConnected)
                    {
                        Guide.BeginShowMessageBox("Combat Tanks II", "The Storage device has been disconnected. You will now be returned to the Start menu", new string[]
                        {
                            "Ok"
                        }, 0, MessageBoxIcon.Alert, confirmwarning, null);
                        currentGameState = GameState.START;
                        lobbyarranque = 1000;
                    }
                }
                else
                {
                    if (controllevel == 300 && currentGameState == GameState.ESTADISTICAS)
                    {
                        currentGameState = GameState.LEVEL_CHANGE;
                        currentcontrolniveles = controlniveles.tercero;
                        camaradamage = false;
                        tankposition = new Vector3(0f, 0f, -25000f);
                        if (!Guide.IsVisible && !device.IsConnected)
                        {
                            Guide.BeginShowMessageBox("Combat Tanks II", "The Storage device has been disconnected. You will now be returned to the Start menu", new string[]
                            {
                                "Ok"
                            }, 0, MessageBoxIcon.Alert, confirmwarning, null);
                            currentGameState = GameState.START;
                            lobbyarranque = 1000;
                        }
                    }
                    else
                    {
                        if (controllevel == 400 && currentGameState == GameState.ESTADISTICAS)
                        {
                            currentGameState = GameState.LEVEL_CHANGE;
                            currentcontrolniveles = controlniveles.cuarto;
                            camaradamage = false;
                            tankposition = new Vector3(0f, 0f, -25000f);
                            if (!Guide.IsVisible && !device.IsConnected)
                            {
                                Guide.BeginShowMessageBox("Combat Tanks II", "The Storage device has been disconnected. You will now be returned to the Start menu", new string[]
                                {
                                    "Ok"
                                }, 0, MessageBoxIcon.Alert, confirmwarning, null);
                                currentGameState = GameState.START;
                                lobbyarranque = 1000;
                            }
                        }
                        else
                        {
                            if (controllevel == 500 && currentGameState == GameState.ESTADISTICAS)
                            {
                                currentGameState = GameState.LEVEL_CHANGE;
                                currentcontrolniveles = controlniveles.quinto;
                                camaradamage = false;
                                tankposition = new Vector3(0f, 0f, -25000f);
                                if (!Guide.IsVisible && !device.IsConnected)
                                {
                                    Guide.BeginShowMessageBox("Combat Tanks II", "The Storage device has been disconnected. You will now be returned to the Start menu", new string[]
                                    {
                                        "Ok"
                                    }, 0, MessageBoxIcon.Alert, confirmwarning, null);
                                    currentGameState = GameState.START;
                                    lobbyarranque = 1000;
                                }
                            }
                            else
                            {
                                if (controllevel == 600 && currentGameState == GameState.ESTADISTICAS)
                                {
                                    currentGameState = GameState.LEVEL_CHANGE;
                                    currentcontrolniveles = controlniveles.sexto;
                                    camaradamage = false;
                                    tankposition = new Vector3(0f, 0f, -25000f);
                                    if (!Guide.IsVisible && !device.IsConnected)
                                    {
                                        Guide.BeginShowMessageBox("Combat Tanks II", "The Storage device has been disconnected. You will now be returned to the Start menu", new string[]
                                        {
                                            "Ok"
                                        }, 0, MessageBoxIcon.Alert, confirmwarning, null);
                                        currentGameState = GameState.START;
                                        lobbyarranque = 1000;
                                    }
                                }
                                else
                                {
                                    // controllevel 700 sets Cero, so the next A press with
                                    // cargavalor at or below zero goes to the level-0 start block.
                                    if (controllevel == 700 && currentGameState == GameState.ESTADISTICAS)
                                    {
                                        currentGameState = GameState.LEVEL_CHANGE;
                                        currentcontrolniveles = controlniveles.Cero;
                                        camaradamage = false;
                                        tankposition = new Vector3(0f, 0f, -25000f);
                                        if (!Guide.IsVisible && !device.IsConnected)
                                        {
                                            Guide.BeginShowMessageBox("Combat Tanks II", "The Storage device has been disconnected. You will now be returned to the Start menu", new string[]
                                            {
                                                "Ok"
                                            }, 0, MessageBoxIcon.Alert, confirmwarning, null);
                                            currentGameState = GameState.START;
                                            lobbyarranque = 1000;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Pause menu, first entry. While paused (controlpause9 == 200) with entry 22
            // highlighted, A resumes play, restores the menu gates and resumes the current level's
            // music. It uses the same state-to-sound mapping as the pause handler, and sets
            // arranquegame to true.
            if (paused = (mAlphaValue22 == 255 && controlpause9 == 200))
            {
                controlpause9 = 100;
                paused = false;
                pausedForGuide = false;
                menupause = false;
                mAlphaValue14 = 255;
                sonidomenuinstancia.Play();
                controlpause8 = 100;
                arranquegame = true;
                if (currentGameState == GameState.LEVEL00)
                {
                    nivel00soundinstance.Resume();
                }
                if (currentGameState == GameState.LEVEL01)
                {
                    nivel01soundinstance.Resume();
                }
                if (currentGameState == GameState.LEVEL02)
                {
                    nivel02soundinstance.Resume();
                }
                if (currentGameState == GameState.LEVEL03)
                {
                    nivel03soundinstance.Resume();
                }
                if (currentGameState == GameState.LEVEL04)
                {
                    nivel07soundinstance.Resume();
                }
                if (currentGameState == GameState.LEVEL05)
                {
                    nivel04soundinstance.Resume();
                }
                if (currentGameState == GameState.LEVEL06)
                {
                    nivel05soundinstance.Resume();
                }
                if (currentGameState == GameState.LEVEL07)
                {
                    nivel07soundinstance.Resume();
                }
            }
            // Pause menu, second entry: quit to the lobby. The current level component is
            // disposed, LEVEL00 to LEVEL06 each by their own field. Flags are reset as on a fresh
            // lobby entry, and every level, ambient and effect sound is stopped, so nothing keeps
            // playing behind the menu.
            if (paused = (mAlphaValue23 == 255 && controlpause9 == 200))
            {
                if (currentGameState == GameState.LEVEL00)
                {
                    level00.Dispose();
                }
                if (currentGameState == GameState.LEVEL01)
                {
                    level01.Dispose();
                }
                if (currentGameState == GameState.LEVEL02)
                {
                    level02.Dispose();
                }
                if (currentGameState == GameState.LEVEL03)
                {
                    level03.Dispose();
                }
                if (currentGameState == GameState.LEVEL04)
                {
                    level04.Dispose();
                }
                if (currentGameState == GameState.LEVEL05)
                {
                    level05.Dispose();
                }
                if (currentGameState == GameState.LEVEL06)
                {
                    level06.Dispose();
                }
                currentGameState = GameState.LOBBY;
                menuintroinstance.Play();
                controlmenuopcion1 = 100;
                controlmenuopcion = 100;
                iniciogame = TimeSpan.Zero;
                arranquegame = false;
                mAlphaValue23 = 180;
                controlpause9 = 100;
                paused = false;
                pausedForGuide = false;
                menupause = false;
                mAlphaValue15 = 255;
                sonidomenuinstancia.Play();
                controlpause8 = 100;
                // Moves the tank off the map (Y = -5000) and zeroes mAlphaValue and mAlphaValue34,
                // so the lobby does not show leftovers from the level.
                tankposition = new Vector3(0f, -5000f, 0f);
                mAlphaValue = 0;
                mAlphaValue34 = 0;
                soundefectoinstancia4.Stop();
                radarspaninstance.Stop();
                soundefectoinstancia3.Stop();
                nivel00soundinstance.Stop();
                nivel01soundinstance.Stop();
                nivel02soundinstance.Stop();
                nivel03soundinstance.Stop();
                nivel07soundinstance.Stop();
                nivel05soundinstance.Stop();
                nivel04soundinstance.Stop();
                sonidoambienteinstancia1.Stop();
                sonidoambienteinstancia2.Stop();
                tankreadinstance1.Stop();
            }
            // Pause menu, third entry: sets mAlphaValue10 to 255 and unpauses. Unlike the first
            // entry, it does not resume the level music.
            if (paused = (mAlphaValue24 == 255 && controlpause9 == 200))
            {
                mAlphaValue10 = 255;
                controlpause9 = 100;
                paused = false;
                pausedForGuide = false;
                menupause = false;
                mAlphaValue14 = 255;
                sonidomenuinstancia.Play();
                controlpause8 = 100;
            }
        }
        playerIndex = playerIndex + 1;
    }
    playerIndex = PlayerIndex.One;
    while (playerIndex <= PlayerIndex.Four)
    {
        // Lobby first entry (mAlphaValue15): opens the difficulty screen. It needs
        // controlmenuopcion1 == 200 and controlstorage == 100. level, score and niveljugado are
        // reset, and currentcontrolniveles becomes Cero, so the next level start is level 0. After
        // this, the state is OPCION1, so the other three passes fail.
        if (GamePad.GetState(usuarioconectado).Buttons.A == ButtonState.Pressed && currentGameState == GameState.LOBBY && mAlphaValue15 == 255 && controlmenuopcion1 == 200 && controlstorage == 100)
        {
            currentGameState = GameState.OPCION1;
            mAlphaValue19 = 255;
            camaradaño = 100;
            currentcontrolniveles = controlniveles.Cero;
            level = 0;
            score = 0;
            sonidomenuinstancia.Play();
            camera.controleje = 200;
            niveljugado = 1;
        }
        playerIndex = playerIndex + 1;
    }
    playerIndex = PlayerIndex.One;
    while (playerIndex <= PlayerIndex.Four)
    {
        // Lobby entry mAlphaValue18 opens OPCION3. It also needs controlstorage == 100, so it is
        // blocked while sign-in is pending.
        if (GamePad.GetState(usuarioconectado).Buttons.A == ButtonState.Pressed && currentGameState == GameState.LOBBY && mAlphaValue18 == 255 && controlstorage == 100)
        {
            sonidomenuinstancia.Play();
            currentGameState = GameState.OPCION3;
        }
        playerIndex = playerIndex + 1;
    }
    playerIndex = PlayerIndex.One;
    while (playerIndex <= PlayerIndex.Four)
    {
        // Lobby entry mAlphaValue32 ends the game through Game.Exit.
        if (GamePad.GetState(usuarioconectado).Buttons.A == ButtonState.Pressed && currentGameState == GameState.LOBBY && mAlphaValue32 == 255 && controlstorage == 100)
        {
            sonidomenuinstancia.Play();
            base.Exit();
        }
        playerIndex = playerIndex + 1;
    }
    playerIndex = PlayerIndex.One;
    while (playerIndex <= PlayerIndex.Four)
    {
        // Lobby entry mAlphaValue33 opens the high-score screen. Unlike the other lobby entries,
        // it does not check controlstorage.
        if (GamePad.GetState(usuarioconectado).Buttons.A == ButtonState.Pressed && currentGameState == GameState.LOBBY && mAlphaValue33 == 255)
        {
            currentGameState = GameState.HIGHSCORE;
            sonidomenuinstancia.Play();
        }
        playerIndex = playerIndex + 1;
    }
    playerIndex = PlayerIndex.One;
    while (playerIndex <= PlayerIndex.Four)
    {
        // Easy. The enemy spawn boxes are built around the camera. With the camera at (0, 150, 0),
        // the ship box spans (-5000, 4000, -20000) to (5000, 12000, -30000), and mines spread
        // ±5000 on X and Z at height 10. The test needs controlmenuopcion == 200, and
        // controlmenuopcion is set back to 100 at the end.
        if (GamePad.GetState(usuarioconectado).Buttons.A == ButtonState.Pressed && currentGameState == GameState.OPCION1 && mAlphaValue19 == 255 && controlmenuopcion == 200)
        {
            sonidomenuinstancia.Play();
            currentGameState = GameState.LEVEL_CHANGE;
            currentdificultadjuego = Dificultadjuego.Easy;
            missilePower1 = 30f;
            shipMinPosition = new Vector3(camera.Position.X - 5000f, 4000f, camera.Position.Z - 20000f);
            shipMaxPosition = new Vector3(camera.Position.X + 5000f, 12000f, camera.Position.Z - 30000f);
            shipMinVelocity = 30f;
            shipMaxVelocity = 50f;
            shipMinminesPosition = new Vector3(camera.Position.X - 5000f, 10f, camera.Position.Z - 5000f);
            shipMaxminesPosition = new Vector3(camera.Position.X + 5000f, 10f, camera.Position.Z + 5000f);
            controlniveldificultad = 50;
            powerdisparomissilesmin = 20;
            powerdisparomissilesmax = 30;
            Numberenemy = 8;
            bullets = 100;
            mAlphaValue19 = 255;
            paused = false;
            controlmenuopcion = 100;
            level = 0;
        }
        playerIndex = playerIndex + 1;
    }
    playerIndex = PlayerIndex.One;
    while (playerIndex <= PlayerIndex.Four)
    {
        // Normal narrows the ship box to ±2000 on X and mines to ±4000. It raises ship speed to
        // 50–80, missile power to 35 and shot power to 30–40. It sets 20 enemies and 200 bullets.
        if (GamePad.GetState(usuarioconectado).Buttons.A == ButtonState.Pressed && currentGameState == GameState.OPCION1 && mAlphaValue20 == 255)
        {
            sonidomenuinstancia.Play();
            currentGameState = GameState.LEVEL_CHANGE;
            currentdificultadjuego = Dificultadjuego.Normal;
            shipMinPosition = new Vector3(camera.Position.X - 2000f, 4000f, camera.Position.Z - 20000f);
            shipMaxPosition = new Vector3(camera.Position.X + 2000f, 12000f, camera.Position.Z - 30000f);
            shipMinVelocity = 50f;
            shipMaxVelocity = 80f;
            missilePower1 = 35f;
            powerdisparomissilesmin = 30;
            powerdisparomissilesmax = 40;
            shipMinminesPosition = new Vector3(camera.Position.X - 4000f, 10f, camera.Position.Z - 4000f);
            shipMaxminesPosition = new Vector3(camera.Position.X + 4000f, 10f, camera.Position.Z + 4000f);
            controlniveldificultad = 100;
            Numberenemy = 20;
            bullets = 200;
            mAlphaValue20 = 180;
            paused = false;
            level = 0;
        }
        playerIndex = playerIndex + 1;
    }
    playerIndex = PlayerIndex.One;
    while (playerIndex <= PlayerIndex.Four)
    {
        // Hard narrows further, with ships at ±800 and mines at ±3500. Speeds become 80–110,
        // missile power 40 and shot power 40–60, with 45 enemies and 400 bullets. Because the box
        // is narrower, ships spawn closer to the camera's line.
        if (GamePad.GetState(usuarioconectado).Buttons.A == ButtonState.Pressed && currentGameState == GameState.OPCION1 && mAlphaValue21 == 255)
        {
            sonidomenuinstancia.Play();
            currentGameState = GameState.LEVEL_CHANGE;
            currentdificultadjuego = Dificultadjuego.Hard;
            shipMinPosition = new Vector3(camera.Position.X - 800f, 4000f, camera.Position.Z - 20000f);
            shipMaxPosition = new Vector3(camera.Position.X + 800f, 12000f, camera.Position.Z - 30000f);
            shipMinVelocity = 80f;
            missilePower1 = 40f;
            shipMaxVelocity = 110f;
            powerdisparomissilesmin = 40;
            powerdisparomissilesmax = 60;
            shipMinminesPosition = new Vector3(camera.Position.X - 3500f, 10f, camera.Position.Z - 3500f);
            shipMaxminesPosition = new Vector3(camera.Position.X + 3500f, 10f, camera.Position.Z + 3500f);
            controlniveldificultad = 150;
            Numberenemy = 45;
            bullets = 400;
            mAlphaValue21 = 180;
            paused = false;
            level = 0;
        }
        playerIndex = playerIndex + 1;
    }
    playerIndex = PlayerIndex.One;
    while (playerIndex <= PlayerIndex.Four)
    {
        // B on the difficulty screen returns to the lobby with the first entry (mAlphaValue15)
        // highlighted and the difficulty highlights reset so that Easy (mAlphaValue19) is
        // preselected.
        if (GamePad.GetState(usuarioconectado).Buttons.B == ButtonState.Pressed && currentGameState == GameState.OPCION1)
        {
            currentGameState = GameState.LOBBY;
            controlmenuopcion = 100;
            mAlphaValue15 = 255;
            mAlphaValue16 = 180;
            mAlphaValue17 = 180;
            mAlphaValue18 = 180;
            mAlphaValue19 = 255;
            mAlphaValue20 = 180;
            mAlphaValue21 = 180;
            break;
        }
        playerIndex = playerIndex + 1;
    }
    playerIndex = PlayerIndex.One;
    while (playerIndex <= PlayerIndex.Four)
    {
        // B from OPCION2 returns to the lobby in the same way, resetting mAlphaValue33 in place of
        // mAlphaValue17.
        if (GamePad.GetState(usuarioconectado).Buttons.B == ButtonState.Pressed && currentGameState == GameState.OPCION2)
        {
            currentGameState = GameState.LOBBY;
            controlmenuopcion = 100;
            mAlphaValue15 = 255;
            mAlphaValue16 = 180;
            mAlphaValue33 = 180;
            mAlphaValue18 = 180;
            mAlphaValue19 = 255;
            mAlphaValue20 = 180;
            mAlphaValue21 = 180;
            break;
        }
        playerIndex = playerIndex + 1;
    }
    playerIndex = PlayerIndex.One;
    while (playerIndex <= PlayerIndex.Four)
    {
        // B from OPCION3, OTHER or HIGHSCORE returns to the lobby. This version also dims
        // mAlphaValue19 and mAlphaValue32.
        if (GamePad.GetState(usuarioconectado).Buttons.B == ButtonState.Pressed && (currentGameState == GameState.OPCION3 || currentGameState == GameState.OTHER || currentGameState == GameState.HIGHSCORE))
        {
            currentGameState = GameState.LOBBY;
            controlmenuopcion = 100;
            mAlphaValue15 = 255;
            mAlphaValue16 = 180;
            mAlphaValue33 = 180;
            mAlphaValue18 = 180;
            mAlphaValue19 = 180;
            mAlphaValue32 = 180;
            mAlphaValue20 = 180;
            mAlphaValue21 = 180;
            break;
        }
        // B on the trial screen drops the level 0 component and goes back to the lobby with the
        // pause flags reset. The tank is moved off the map as in the pause-menu quit.
        if (GamePad.GetState(usuarioconectado).Buttons.B == ButtonState.Pressed && currentGameState == GameState.TRIAL)
        {
            level00.Dispose();
            currentGameState = GameState.LOBBY;
            menuintroinstance.Play();
            controlmenuopcion1 = 100;
            controlmenuopcion = 100;
            arranquegame = false;
            mAlphaValue23 = 180;
            controlpause9 = 100;
            paused = false;
            pausedForGuide = false;
            menupause = false;
            mAlphaValue15 = 255;
            sonidomenuinstancia.Play();
            controlpause8 = 100;
            tankposition = new Vector3(0f, -5000f, 0f);
        }
        playerIndex = playerIndex + 1;
    }
    playerIndex = PlayerIndex.One;
    while (playerIndex <= PlayerIndex.Four)
    {
        // Lobby entry mAlphaValue17 opens OPCION2. If the storage device has been disconnected, an
        // alert is shown and the game returns to START, as in the statistics branches.
        if (GamePad.GetState(usuarioconectado).Buttons.A == ButtonState.Pressed && currentGameState == GameState.LOBBY && mAlphaValue17 == 255 && controlstorage == 100)
        {
            sonidomenuinstancia.Play();
            currentGameState = GameState.OPCION2;
            mAlphaValue10 = 0;
            mAlphaValue17 = 180;
            camaradaño = 100;
            if (!Guide.IsVisible && !device.IsConnected)
            {
                Guide.BeginShowMessageBox("Combat Tanks II", "The Storage device has been disconnected. You will now be returned to the Start menu", new string[]
                {
                    "Ok"
                }, 0, MessageBoxIcon.Alert, confirmwarning, null);
                currentGameState = GameState.START;
                lobbyarranque = 1000;
            }
            break;
        }
        playerIndex = playerIndex + 1;
    }
    playerIndex = PlayerIndex.One;
    while (playerIndex <= PlayerIndex.Four)
    {
        // Pause-menu navigation over three entries, using the connected pad's D-pad or a left
        // stick pushed down. Down cycles 22, 23, 24, then back to 22. When none of the five
        // entries is lit, the first press lights 22. PRESIONABAJO must be 50 and is set to 100 on
        // each move, so one step is taken until it is back at 50.
        if ((GamePad.GetState(usuarioconectado).DPad.Down == ButtonState.Pressed || GamePad.GetState(usuarioconectado).ThumbSticks.Left.Y < 0f) && (currentGameState != GameState.LOBBY && currentGameState != GameState.OPCION1 && currentGameState != GameState.START && currentGameState != GameState.OPCION2))
        {
            if (mAlphaValue22 == 180 && mAlphaValue23 == 180 && mAlphaValue24 == 180 && mAlphaValue27 == 180 && mAlphaValue28 == 180 && PRESIONABAJO == 50)
            {
                mAlphaValue22 = 255;
                key_Down_press = false;
                PRESIONABAJO = 100;
            }
            else if (mAlphaValue22 == 255 && PRESIONABAJO == 50)
            {
                mAlphaValue23 = 255;
                mAlphaValue22 = 180;
                key_Down_press = false;
                PRESIONABAJO = 100;
            }
            else if (mAlphaValue23 == 255 && PRESIONABAJO == 50)
            {
                mAlphaValue24 = 255;
                mAlphaValue23 = 180;
                key_Down_press = false;
                PRESIONABAJO = 100;
            }
            else if (mAlphaValue24 == 255 && PRESIONABAJO == 50)
            {
                mAlphaValue22 = 255;
                mAlphaValue24 = 180;
                key_Down_press = false;
                PRESIONABAJO = 100;
            }
            break;
        }
        playerIndex = playerIndex + 1;
    }
    playerIndex = PlayerIndex.One;
    while (playerIndex <= PlayerIndex.Four)
    {
        // Up cycles the other way: 22 to 24, 23 to 22, 24 to 23. The D-pad is read from the
        // connected pad, but the stick is read from playerIndex, so any pad's left stick pushed up
        // can move the highlight.
        if ((GamePad.GetState(usuarioconectado).DPad.Up == ButtonState.Pressed || GamePad.GetState(playerIndex).ThumbSticks.Left.Y > 0f) && (currentGameState != GameState.LOBBY && currentGameState != GameState.OPCION1 && currentGameState != GameState.START && currentGameState != GameState.OPCION2))
        {
            if (mAlphaValue22 == 255 && PRESIONARRIBA == 50)
            {
                mAlphaValue24 = 255;
                mAlphaValue22 = 180;
                key_Up_press = false;
                PRESIONARRIBA = 100;
            }
            else if (mAlphaValue23 == 255 && PRESIONARRIBA == 50)
            {
                mAlphaValue22 = 255;
                mAlphaValue23 = 180;
                key_Up_press = false;
                PRESIONARRIBA = 100;
            }
            else if (mAlphaValue24 == 255 && PRESIONARRIBA == 50)
            {
                mAlphaValue23 = 255;
                mAlphaValue24 = 180;
                key_Up_press = false;
                PRESIONARRIBA = 100;
            }
            break;
        }
        playerIndex = playerIndex + 1;
    }
    playerIndex = PlayerIndex.One;
    while (playerIndex <= PlayerIndex.Four)
    {
        // Fires with the right trigger or the L key, only in play states, when not paused, and
        // when tiempodisparo is at or below zero. Setting tiempodisparo to 150 starts the
        // cooldown. Both particle effects are triggered at the same fixed screen point (640, 360).
        if ((GamePad.GetState(usuarioconectado).Triggers.Right > 0f || Keyboard.GetState().IsKeyDown(Keys.L)) && (currentGameState != GameState.START && currentGameState != GameState.LOBBY && currentGameState != GameState.OPCION1 && currentGameState != GameState.LOBBY && currentGameState != GameState.LEVEL_CHANGE && currentGameState != GameState.OPCION2 && tiempodisparo <= 0 && controlpause9 == 100))
        {
            FireMissile();
            soundefectoinstancia1.Play();
            tiempodisparo = 150;
            particleEffect.Trigger(new Vector2(640f, 360f));
            particleEffect1.Trigger(new Vector2(640f, 360f));
            break;
        }
        playerIndex = playerIndex + 1;
    }
    playerIndex = PlayerIndex.One;
    while (playerIndex <= PlayerIndex.Four)
    {
        // With mAlphaValue16 highlighted in the full version and storage ready, A opens the OTHER
        // screen. This test reads no currentGameState.
        if (GamePad.GetState(playerIndex).Buttons.A == ButtonState.Pressed && mAlphaValue16 == 255 && !Guide.IsTrialMode && controlstorage == 100)
        {
            currentGameState = GameState.OTHER;
            break;
        }
        playerIndex = playerIndex + 1;
    }
    playerIndex = PlayerIndex.One;
    while (playerIndex <= PlayerIndex.Four)
    {
        // In trial mode, the same entry opens the marketplace for a profile signed in to Live.
        // Otherwise it shows an alert, but only when the Guide is not already open.
        if (GamePad.GetState(playerIndex).Buttons.A == ButtonState.Pressed && mAlphaValue16 == 255 && Guide.IsTrialMode)
        {
            SignedInGamer gamer2 = Gamer.SignedInGamers[playerIndex];
            if (gamer2 != null && gamer2.IsSignedInToLive)
            {
                Guide.ShowMarketplace(playerIndex);
            }
            else if (!Guide.IsVisible)
            {
                Guide.BeginShowMessageBox("Combat Tanks II", "You must sign In with a live profile that is allowed to purchase content", new string[]
                {
                    "Ok"
                }, 0, MessageBoxIcon.Alert, confirmwarning, null);
            }
            break;
        }
        playerIndex = playerIndex + 1;
    }
    playerIndex = PlayerIndex.One;
    while (playerIndex <= PlayerIndex.Four)
    {
        // On the trial screen, X offers the purchase in the same way as the lobby entry.
        if (GamePad.GetState(playerIndex).Buttons.X == ButtonState.Pressed && currentGameState == GameState.TRIAL && Guide.IsTrialMode)
        {
            SignedInGamer gamer2 = Gamer.SignedInGamers[playerIndex];
            if (gamer2 != null && gamer2.IsSignedInToLive)
            {
                Guide.ShowMarketplace(playerIndex);
            }
            else if (!Guide.IsVisible)
            {
                Guide.BeginShowMessageBox("Combat Tanks II", "You must sign In with a live profile that is allowed to purchase content", new string[]
                {
                    "Ok"
                }, 0, MessageBoxIcon.Alert, confirmwarning, null);
            }
            break;
        }
        // When the state is TRIAL and IsTrialMode has turned false, level 1 loads without any
        // button, which lets the game continue after a purchase. It matches the full-version level
        // 1 block, except that nivel2position is (-8391, 110, -14384) and health 200 is saved.
        if (currentGameState == GameState.TRIAL && !Guide.IsTrialMode)
        {
            level01 = new Level01(this, ref camera);
            niveljugado++;
            Components.Add(level01);
            level01.Visible = true;
            timeshoot = TimeSpan.Zero;
            level++;
            level01.DrawOrder = 4;
            level00.Dispose();
            barra1.Valor = 1000;
            lives++;
            timemission = new TimeSpan(0, 3, 0);
            nivel2position = new Vector3(-8391f, 110f, -14384f);
            Controlenergiaenemigo = 100;
            Controlenergiaenemigo1 = 100;
            Controlenergiaenemigo2 = 100;
            Controlenergiaenemigo3 = 100;
            controlcambionivel = new Vector2(-8391f, -14384f);
            currentGameState = GameState.LEVEL01;
            cargavalor = 1000;
            controlangulotorreta1 = 100f;
            controlangulotorreta2 = 100f;
            controlangulotorreta3 = 100f;
            controlangulotorreta4 = 100f;
            camera.Position = new Vector3(0f, 110f, 0f);
            bullets = 100;
            sonidomenuinstancia.Play();
            health = 200;
            Controlposicionenemigo = 100;
            Controlposicionenemigo1 = 100;
            Controlposicionenemigo2 = 100;
            Controlposicionenemigo3 = 100;
            tankpositiondamage2 = new Vector3(0f, -10000f, 0f);
            tankpositiondamage3 = new Vector3(0f, -10000f, 0f);
            tankposition = new Vector3(5000f, 50f, -300f);
            tankposition1 = new Vector3(7100f, 50f, 598f);
            controlkits = 100;
            if (currentGameState == GameState.LEVEL00)
            {
                savelevel = 0;
            }
            if (currentGameState == GameState.LEVEL01)
            {
                savelevel = 1;
            }
            if (currentGameState == GameState.LEVEL02)
            {
                savelevel = 2;
            }
            if (currentGameState == GameState.LEVEL03)
            {
                savelevel = 3;
            }
            if (currentGameState == GameState.LEVEL04)
            {
                savelevel = 4;
            }
            if (currentGameState == GameState.LEVEL05)
            {
                savelevel = 5;
            }
            if (currentGameState == GameState.LEVEL06)
            {
                savelevel = 6;
            }
            if (currentGameState == GameState.LEVEL07)
            {
                savelevel = 7;
            }
            if (currentGameState == GameState.LEVEL09)
            {
                savelevel = 9;
            }
            if (currentGameState == GameState.LEVEL10)
            {
                savelevel = 10;
            }
            SavecamerapositionX = (int)camera.Position.X;
            SavecamerapositionY = (int)camera.Position.Y;
            SavecamerapositionZ = (int)camera.Position.Z;
            Savehealth = health;
            Saveammunition = bullets;
            score1 = score;
            if (score2 < score1)
            {
                score2 = score;
            }
            if (currentdificultadjuego == Dificultadjuego.Easy)
            {
                Savedificultadlevel = 1;
            }
            else if (currentdificultadjuego == Dificultadjuego.Normal)
            {
                Savedificultadlevel = 2;
            }
            else if (currentdificultadjuego == Dificultadjuego.Hard)
            {
                Savedificultadlevel = 3;
            }
            controlmusica = 200;
            mAlphaValue13 = 255;
            if (device.IsConnected)
            {
                SaveGameData(device);
            }
            controlpostank1 = 50;
            controlpostank2 = 50;
            controlpostank3 = 50;
            controlpostank4 = 50;
            camera.Position = new Vector3(0f, 200f, 0f);
        }
        playerIndex = playerIndex + 1;
    }
    // The eight loops below set camera.controlgamepad from stick and D-pad movement. The value is
    // 200 when the first moving pad is the connected one and 100 for any other pad. Each loop
    // overwrites the result of the loops before it, so the last direction found wins. For example,
    // if pad One is usuarioconectado and turns the right stick while pad Two pushes its left stick
    // up, the final value is 100.
    playerIndex = PlayerIndex.One;
    while (playerIndex <= PlayerIndex.Four)
    {
        if (GamePad.GetState(playerIndex).ThumbSticks.Right.X < 0f)
        {
            if (playerIndex == usuarioconectado)
            {
                camera.controlgamepad = 200;
            }
            else
            {
                camera.controlgamepad = 100;
            }
            break;
        }
        playerIndex = playerIndex + 1;
    }
    playerIndex = PlayerIndex.One;
    while (playerIndex <= PlayerIndex.Four)
    {
        if (GamePad.GetState(playerIndex).ThumbSticks.Right.X > 0f)
        {
            if (playerIndex == usuarioconectado)
            {
                camera.controlgamepad = 200;
            }
            else
            {
                camera.controlgamepad = 100;
            }
            break;
        }
        playerIndex = playerIndex + 1;
    }
    playerIndex = PlayerIndex.One;
    while (playerIndex <= PlayerIndex.Four)
    {
        if (GamePad.GetState(playerIndex).ThumbSticks.Right.Y > 0f)
        {
            if (playerIndex == usuarioconectado)
            {
                camera.controlgamepad = 200;
            }
            else
            {
                camera.controlgamepad = 100;
            }
            break;
        }
        playerIndex = playerIndex + 1;
    }
    playerIndex = PlayerIndex.One;
    while (playerIndex <= PlayerIndex.Four)
    {
        if (GamePad.GetState(playerIndex).ThumbSticks.Right.Y < 0f)
        {
            if (playerIndex == usuarioconectado)
            {
                camera.controlgamepad = 200;
            }
            else
            {
                camera.controlgamepad = 100;
            }
            break;
        }
        playerIndex = playerIndex + 1;
    }
    playerIndex = PlayerIndex.One;
    while (playerIndex <= PlayerIndex.Four)
    {
        if (GamePad.GetState(playerIndex).DPad.Up == ButtonState.Pressed || GamePad.GetState(playerIndex).ThumbSticks.Left.Y > 0f)
        {
            if (playerIndex == usuarioconectado)
            {
                camera.controlgamepad = 200;
            }
            else
            {
                camera.controlgamepad = 100;
            }
            break;
        }
        playerIndex = playerIndex + 1;
    }
    playerIndex = PlayerIndex.One;
    while (playerIndex <= PlayerIndex.Four)
    {
        if (GamePad.GetState(playerIndex).DPad.Down == ButtonState.Pressed || GamePad.GetState(playerIndex).ThumbSticks.Left.Y < 0f)
        {
            if (playerIndex == usuarioconectado)
            {
                camera.controlgamepad = 200;
            }
            else
            {
                camera.controlgamepad = 100;
            }
            break;
        }
        playerIndex = playerIndex + 1;
    }
    playerIndex = PlayerIndex.One;
    while (playerIndex <= PlayerIndex.Four)
    {
        if (GamePad.GetState(playerIndex).DPad.Right == ButtonState.Pressed || GamePad.GetState(playerIndex).ThumbSticks.Left.X > 0f)
        {
            if (playerIndex == usuarioconectado)
            {
                camera.controlgamepad = 200;
            }
            else
            {
                camera.controlgamepad = 100;
            }
            break;
        }
        playerIndex = playerIndex + 1;
    }
    playerIndex = PlayerIndex.One;
    while (playerIndex <= PlayerIndex.Four)
    {
        if (GamePad.GetState(playerIndex).DPad.Left == ButtonState.Pressed || GamePad.GetState(playerIndex).ThumbSticks.Left.X < 0f)
        {
            if (playerIndex == usuarioconectado)
            {
                camera.controlgamepad = 200;
            }
            else
            {
                camera.controlgamepad = 100;
            }
            break;
        }
        playerIndex = playerIndex + 1;
    }
    // The G key fires with no cooldown and no state or pause check, on every call while it is
    // held.
    if (Keyboard.GetState().IsKeyDown(Keys.G))
    {
        FireMissile();
    }
}
	}
}
