/*
 * Exercises the storage and trial-mode paths through GameRun, writing and reading save files
 * directly in the folder that Play gives the game. A save is a flat run of 32-bit integers in
 * Combattanks2/GameData.sav. WriteSave builds one before a run, and ReadSave decodes what the game
 * wrote afterwards. Passing one folder to two Play calls lets the second game start from what the
 * first saved.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Combat_tanks.Tests
{
    public class LiveTests
    {
        static string SaveFile(string storage) => Path.Combine(storage, "Combattanks2", "GameData.sav");

        /// <summary>
        /// The directory is created first because a fresh storage folder is empty; File.Create
        /// replaces any existing save.
        /// </summary>
        static void WriteSave(string storage, params int[] values)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(SaveFile(storage)));
            using var writer = new BinaryWriter(File.Create(SaveFile(storage)));
            foreach (int v in values)
                writer.Write(v);
        }

        static int[] ReadSave(string storage)
        {
            byte[] bytes = File.ReadAllBytes(SaveFile(storage));
            // Each 4 bytes become one int, so a 36-byte save gives nine values and any leftover
            // bytes are dropped.
            return Enumerable.Range(0, bytes.Length / 4).Select(i => BitConverter.ToInt32(bytes, i * 4)).ToArray();
        }

        /// <summary>Completes level 0 as the game checks it: enemy bar empty and the camera at the exit.</summary>
        static void FinishLevel0(GameRun run)
        {
            run.Get<Bars>("barra1").Valor = 0;
            run.Get<FirstPersonCamera>("camera").Position = new Vector3(-18717, 200, 0);
            // Both the empty bar and the position must hold; the stats screen must appear within
            // 120 frames.
            run.UntilState("ESTADISTICAS", 120);
        }

        [Fact]
        public void StartLoadsTheSavedHighScoreFromTheChosenDevice()
        {
            string storage = GameRun.NewStorage();
            // Nine values, 36 bytes, in the order listed in the last save test: high score 4200,
            // level 3 and score2 3500.
            WriteSave(storage, 4200, 3, 0, 110, 0, 0, 2, 3000, 3500);
            GameRun.Play(run =>
            {
                run.ToLobby();
                Assert.NotNull(run.Get<object>("device"));
                // controlstorage reads 100 while a device is held and 200 once it is cleared, as
                // the next test shows.
                Assert.Equal(100, run.Get<int>("controlstorage"));
                // Three steps down reach the lobby entry whose A press opens HIGHSCORE.
                MenuTests.Step(run, Buttons.DPadDown, 3);
                run.Press(Buttons.A);
                Assert.Equal("HIGHSCORE", run.State);
                Assert.Equal(4200, run.Get<int>("highScore"));
                Assert.Equal(3, run.Get<int>("level"));
                Assert.Equal(3500, run.Get<int>("score2"));
            }, storage);
        }

        [Fact]
        public void UnreadableSaveShowsTheErrorAndReturnsToTheTitleScreen()
        {
            string storage = GameRun.NewStorage();
            WriteSave(storage, 4200, 3); // 8 of the 36 bytes
            GameRun.Play(run =>
            {
                // The read fails and sends the game back to START, which the still held or the next
                // Start leaves again, keeping the device.
                run.Press(Buttons.Start);
                run.Press(Buttons.Start);
                Assert.Equal("LOBBY", run.State);
                Assert.NotNull(run.Get<object>("device"));
                // With the selector cancelled, the lobby asks for X; X chooses and reads again.
                run.Set("device", null);
                run.Frames(1);
                Assert.Equal(200, run.Get<int>("controlstorage"));
                run.Press(Buttons.X);
                Assert.Equal("START", run.State);
                Assert.Equal(1000, run.Get<int>("lobbyarranque"));
                run.Press(Buttons.Start);
                Assert.Equal("LOBBY", run.State);
            }, storage);
        }

        [Fact]
        public void TrialLobbyBuyNowBuysNothingAndFinishingLevel0LeadsToTheTrialScreen()
        {
            GameRun.Play(run =>
            {
                run.ToLobby();
                MenuTests.Step(run, Buttons.DPadDown);
                run.Press(Buttons.A); // BUY NOW: no Live profile here, so only the message box
                Assert.Equal("LOBBY", run.State);
                Assert.True(Guide.IsTrialMode);
                MenuTests.Step(run, Buttons.DPadUp);
                run.ToLoading();
                run.StartFromLoading("LEVEL00");
                run.Frames(70); // the level's logic starts after one second
                FinishLevel0(run);
                run.Press(Buttons.A);
                Assert.Equal("LEVEL_CHANGE", run.State);
                // After level 0 in trial mode, the loading screen leads to TRIAL instead of
                // LEVEL01.
                Assert.Equal("Primero", run.Get<object>("currentcontrolniveles").ToString());
                run.Set("cargavalor", 0);
                run.Press(Buttons.A);
                Assert.Equal("TRIAL", run.State);
                // X on the trial screen leaves trial mode on and the state unchanged; only B
                // leaves.
                run.Press(Buttons.X);
                Assert.Equal("TRIAL", run.State);
                Assert.True(Guide.IsTrialMode);
                run.Press(Buttons.B);
                Assert.Equal("LOBBY", run.State);
            });
        }

        [Fact]
        public void TrialTimeRunningOutInLevel0CutsToTheTrialScreen()
        {
            GameRun.Play(run =>
            {
                run.ToLoading();
                run.StartFromLoading("LEVEL00");
                // The trial ends when fewer than 3 of its 8 minutes are left.
                run.Set("timetrial", TimeSpan.FromSeconds(180.5));
                run.Frames(20);
                Assert.Equal("LEVEL00", run.State);
                run.UntilState("TRIAL", 30);
            });
        }

        [Fact]
        public void FullGameShowsOtherGamesAndSavesAtLevel1ForTheNextStart()
        {
            string storage = GameRun.NewStorage();
            GameRun.Play(run =>
            {
                // In full mode the lobby's second entry opens OTHER, while in the trial it is BUY
                // NOW.
                Guide.SimulateTrialMode = false;
                run.ToLobby();
                MenuTests.Step(run, Buttons.DPadDown);
                run.Press(Buttons.A);
                Assert.Equal("OTHER", run.State);
                run.Press(Buttons.B);
                Assert.Equal("LOBBY", run.State);
                run.ToLoading();
                run.StartFromLoading("LEVEL00");
                run.Set("score", 1050); // three kills
                run.Frames(70);
                FinishLevel0(run);
                run.Press(Buttons.A);
                // No save exists after the stats screen; the game writes it only when the next
                // level starts from the loading screen.
                Assert.False(File.Exists(SaveFile(storage)));
                run.StartFromLoading("LEVEL01");
                // highScore, level, camera X/Y/Z, enemy energy, mission, score1, score2
                Assert.Equal(new[] { 1050, 2, 0, 110, 0, 0, 0, 1050, 1050 }, ReadSave(storage));
            }, storage);
            // A second game on the same folder loads the high score and level from that save on
            // reaching the lobby.
            GameRun.Play(run =>
            {
                run.ToLobby();
                Assert.Equal(1050, run.Get<int>("highScore"));
                Assert.Equal(2, run.Get<int>("level"));
            }, storage);
        }

        [Fact]
        public void StorageRemovedDuringALevelReturnsToTheTitleScreenAtItsEnd()
        {
            string storage = GameRun.NewStorage();
            GameRun.Play(run =>
            {
                run.ToLoading();
                run.StartFromLoading("LEVEL00");
                run.Frames(70);
                // Deleting the whole folder mid-level makes the write at the level's end fail,
                // which sends the game back to START.
                Directory.Delete(storage, true);
                FinishLevel0(run);
                run.Press(Buttons.A);
                Assert.Equal("START", run.State);
                run.Press(Buttons.Start);
                Assert.Equal("LOBBY", run.State);
                Assert.True(Directory.Exists(storage)); // a device was chosen again
            }, storage);
        }
    }
}
