using System;
using System.IO;
using System.Reflection;
using System.Threading;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Combat_tanks.Tests
{
    /// <summary>
    /// Runs Game1 as Program does, in its real loop, and plays a test script beside it: the script
    /// runs on its own thread while the game waits, and hands control back for a number of frames.
    /// </summary>
    sealed class GameRun : GameComponent
    {
        readonly SemaphoreSlim toScript = new SemaphoreSlim(0), toGame = new SemaphoreSlim(0);
        readonly Action<GameRun> script;
        Thread thread;
        Exception failure;
        bool done;
        int waiting;

        public Game1 Game1 { get; }
        public int Frame { get; private set; }

        GameRun(Game1 game, Action<GameRun> script) : base(game)
        {
            Game1 = game;
            this.script = script;
        }

        /// <summary>Starts the game with its storage in a fresh folder, plays the script, then ends the game.</summary>
        public static void Play(Action<GameRun> script, string storage = null)
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", storage ?? NewStorage());
            Microsoft.Xna.Framework.GamerServices.Guide.SimulateTrialMode = true;
            // MonoGame 3.8.3 keeps two statics from a disposed game that break the next one in this
            // process: its GL context queued for deletion (a segfault) and the audio "initialized" flag.
            ((System.Collections.IList)typeof(Microsoft.Xna.Framework.Graphics.GraphicsDevice).GetField("_disposeContexts", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)).Clear();
            var audio = typeof(Microsoft.Xna.Framework.Audio.SoundEffect).GetField("_systemState", BindingFlags.Static | BindingFlags.NonPublic);
            audio.SetValue(null, Enum.ToObject(audio.FieldType, 0));
            using var game = new Game1();
            var run = new GameRun(game, script);
            game.Components.Add(run);
            game.Run();
            if (run.failure != null)
                throw new Exception("script failed at frame " + run.Frame, run.failure);
            Assert.True(run.done, "the game ended before the script");
        }

        public static string NewStorage()
        {
            string folder = Path.Combine(Path.GetTempPath(), "combattanks-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public override void Update(GameTime gameTime)
        {
            Frame++;
            if (thread == null)
            {
                VirtualPad.Attach();
                thread = new Thread(() =>
                {
                    toScript.Wait();
                    try
                    {
                        Until(() => GamePad.GetState(PlayerIndex.One).IsConnected, 120, "virtual pad");
                        script(this);
                        done = true;
                    }
                    catch (Exception e) { failure = e; }
                    toGame.Release();
                });
                thread.Start();
                waiting = 2;
            }
            if (--waiting > 0 || done || failure != null)
                return;
            toScript.Release();
            toGame.Wait();
            if (done || failure != null)
                Game.Exit();
        }

        /// <summary>Lets the game run n frames (updates).</summary>
        public void Frames(int n)
        {
            waiting = n;
            toGame.Release();
            toScript.Wait();
        }

        /// <summary>Lets the game run until the condition holds; fails after max frames.</summary>
        public void Until(Func<bool> condition, int max = 600, string what = null)
        {
            for (int i = 0; !condition(); i++)
            {
                if (i >= max)
                    throw new TimeoutException("not reached in " + max + " frames: " + (what ?? "condition") + "; state " + State);
                Frames(1);
            }
        }

        public void Press(Buttons button, int hold = 3)
        {
            // SDL reads the pad between updates, and a slow frame is followed by several updates in a
            // row, so wait until the game sees the button go down and up.
            VirtualPad.Set(button, true);
            Until(() => GamePad.GetState(PlayerIndex.One).IsButtonDown(button), 60, button + " down");
            Frames(hold - 1);
            VirtualPad.Set(button, false);
            Until(() => GamePad.GetState(PlayerIndex.One).IsButtonUp(button), 60, button + " up");
            Frames(2);
        }

        /// <summary>Start on the title screen, then waits out the lobby's entry delay.</summary>
        public void ToLobby()
        {
            Press(Buttons.Start);
            UntilState("LOBBY");
            Until(() => Get<int>("controlmenuopcion1") == 200, 60, "lobby entry delay");
        }

        /// <summary>From the title screen: NEW GAME, the difficulty chosen by moving down
        /// 0/1/2 times, then the loading screen, with its countdown cut short when asked.</summary>
        public void ToLoading(int difficulty = 0)
        {
            ToLobby();
            Press(Buttons.A);
            UntilState("OPCION1");
            Until(() => Get<int>("controlmenuopcion") == 200, 60, "difficulty entry delay");
            for (int i = 0; i < difficulty; i++)
            {
                Press(Buttons.DPadDown);
                Frames(20);
            }
            Press(Buttons.A);
            UntilState("LEVEL_CHANGE");
        }

        /// <summary>Presses A on the loading screen once its countdown is over (cut short here).</summary>
        public void StartFromLoading(string level)
        {
            Set("cargavalor", 0);
            Frames(2);
            Press(Buttons.A);
            UntilState(level);
        }

        public string State => Get<object>("currentGameState").ToString();

        public void UntilState(string state, int max = 600) => Until(() => State == state, max, "state " + state);

        public T Get<T>(string field) => (T)FieldOf(field).GetValue(Game1);

        public void Set(string field, object value) => FieldOf(field).SetValue(Game1, value);

        static FieldInfo FieldOf(string name) =>
            typeof(Game1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
            ?? throw new MissingFieldException("Game1", name);
    }
}
