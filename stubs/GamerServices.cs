// Stand-in for XNA 3.1's Microsoft.Xna.Framework.GamerServices (Guide, Gamer, SignedInGamer,
// GamerServicesComponent, MessageBoxIcon and the avatar types), which MonoGame does not have.
// There is no Guide overlay and no Live service here: one local profile is signed in on
// PlayerIndex.One, message boxes are written to the console and answered at once, the storage
// selector hands back a folder on disk on the next GamerServicesComponent update, and the game
// stays in trial mode unless a test sets Guide.SimulateTrialMode to false.
using System;
using System.Collections.Generic;
using System.Threading;
using Microsoft.Xna.Framework.Storage;

namespace Microsoft.Xna.Framework.GamerServices
{
    /// <summary>
    /// Icon of a Guide message box. Only shown as a word on the console here.
    /// </summary>
    public enum MessageBoxIcon
    {
        None,
        Error,
        Warning,
        Alert
    }

    /// <summary>
    /// A gamer profile. SignedInGamers is indexed by pad.
    /// </summary>
    public abstract class Gamer
    {
        static readonly SignedInGamerCollection signedInGamers = new SignedInGamerCollection();

        public static SignedInGamerCollection SignedInGamers
        {
            get { return signedInGamers; }
        }
    }

    /// <summary>
    /// A local profile. None is signed in to Live, as there is no Live service here.
    /// </summary>
    public sealed class SignedInGamer : Gamer
    {
        public bool IsSignedInToLive
        {
            get { return false; }
        }
    }

    /// <summary>
    /// The signed-in gamers: a profile on PlayerIndex.One, null on the other pads.
    /// </summary>
    public sealed class SignedInGamerCollection
    {
        readonly SignedInGamer playerOne = new SignedInGamer();

        public SignedInGamer this[PlayerIndex index]
        {
            get { return index == PlayerIndex.One ? playerOne : null; }
        }
    }

    /// <summary>
    /// The system Guide. Nothing is ever shown, so IsVisible is always false. Message boxes call
    /// their callback before Begin returns; the storage selector answers later, as XNA's does.
    /// </summary>
    public static class Guide
    {
        static readonly Queue<Action> answers = new Queue<Action>();

        /// <summary>
        /// Trial (unpaid) while true. Only a test's own call sets it to false.
        /// </summary>
        public static bool SimulateTrialMode { get; set; } = true;

        public static bool IsTrialMode
        {
            get { return SimulateTrialMode; }
        }

        public static bool IsVisible
        {
            get { return false; }
        }

        /// <summary>
        /// There is no sign-in panel; PlayerIndex.One is always signed in.
        /// </summary>
        public static void ShowSignIn(int paneCount, bool onlineOnly)
        {
            Console.WriteLine("Guide: no sign-in panel here; the local profile is on PlayerIndex.One.");
        }

        /// <summary>
        /// There is no Marketplace; nothing is bought and trial mode stays as it is.
        /// </summary>
        public static void ShowMarketplace(PlayerIndex player)
        {
            Console.WriteLine("Guide: no Marketplace here (" + player + "); nothing was bought.");
        }

        /// <summary>
        /// Writes the box to the console and answers it with the focused button.
        /// </summary>
        public static IAsyncResult BeginShowMessageBox(string title, string text, IEnumerable<string> buttons, int focusButton, MessageBoxIcon icon, AsyncCallback callback, object state)
        {
            Console.WriteLine("Guide message box [" + icon + "] " + title + ": " + text + " (" + string.Join(" / ", buttons) + ")");
            GuideResult result = new GuideResult(state, (int?)focusButton);
            callback(result);
            return result;
        }

        public static int? EndShowMessageBox(IAsyncResult result)
        {
            return (int?)((GuideResult)result).Value;
        }

        /// <summary>
        /// Chooses the one storage device there is: the local application data folder, created if
        /// missing. The callback runs in the next GamerServicesComponent update, after the code
        /// that opened the selector has finished, as it did in XNA.
        /// </summary>
        public static IAsyncResult BeginShowStorageDeviceSelector(PlayerIndex player, AsyncCallback callback, object state)
        {
            GuideResult result = new GuideResult(state, new StorageDevice(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create)));
            answers.Enqueue(() => callback(result));
            return result;
        }

        /// <summary>
        /// Runs the callbacks of the selectors that have been answered.
        /// </summary>
        internal static void Update()
        {
            while (answers.Count > 0)
            {
                answers.Dequeue()();
            }
        }

        public static StorageDevice EndShowStorageDeviceSelector(IAsyncResult result)
        {
            return (StorageDevice)((GuideResult)result).Value;
        }
    }

    /// <summary>
    /// A finished Guide call: its state object and its answer.
    /// </summary>
    sealed class GuideResult : IAsyncResult
    {
        readonly object state;
        WaitHandle waitHandle;

        public readonly object Value;

        public GuideResult(object state, object value)
        {
            this.state = state;
            Value = value;
        }

        public object AsyncState
        {
            get { return state; }
        }

        public WaitHandle AsyncWaitHandle
        {
            get { return waitHandle ?? (waitHandle = new ManualResetEvent(true)); }
        }

        public bool CompletedSynchronously
        {
            get { return true; }
        }

        public bool IsCompleted
        {
            get { return true; }
        }
    }

    /// <summary>
    /// Hands the Guide's answers to the game, as XNA's did.
    /// </summary>
    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game)
            : base(game)
        {
        }

        public override void Update(GameTime gameTime)
        {
            Guide.Update();
            base.Update(gameTime);
        }
    }

    /// <summary>
    /// Avatar animation presets. The game passes only numbers cast to this type.
    /// </summary>
    public enum AvatarAnimationPreset
    {
    }

    /// <summary>
    /// An avatar's look. The game creates them but never draws them.
    /// </summary>
    public class AvatarDescription
    {
        public static AvatarDescription CreateRandom()
        {
            return new AvatarDescription();
        }
    }

    /// <summary>
    /// Draws an avatar in XNA; the game never draws one, so this does nothing.
    /// </summary>
    public class AvatarRenderer
    {
        public AvatarRenderer(AvatarDescription avatarDescription)
        {
        }
    }

    /// <summary>
    /// A preset avatar animation. Update moves nothing visible.
    /// </summary>
    public class AvatarAnimation
    {
        public AvatarAnimation(AvatarAnimationPreset animationPreset)
        {
        }

        public void Update(TimeSpan elapsedAnimationTime, bool loop)
        {
        }
    }
}
