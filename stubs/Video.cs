// Stand-in for XNA 3.1's Video, VideoPlayer and their content reader. There is no video decoder
// here (MonoGame's DesktopGL Video and VideoPlayer throw NotImplementedException), so a video is a
// placeholder: it plays for the duration its content gives and shows a black frame. Defined in the
// game, these types take precedence over MonoGame's of the same name (warning CS0436).
#pragma warning disable CS0436
using System;
using System.Diagnostics;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;

namespace Microsoft.Xna.Framework.Media
{
    /// <summary>
    /// A placeholder video: its running time and the black frame of its size.
    /// </summary>
    public sealed class Video
    {
        public TimeSpan Duration { get; internal set; }

        internal Texture2D Frame;
    }

    /// <summary>
    /// Plays a placeholder video: Playing until its duration has passed since Play, then Stopped.
    /// </summary>
    public sealed class VideoPlayer
    {
        Video video;
        readonly Stopwatch clock = new Stopwatch();

        public MediaState State
        {
            get { return video != null && clock.Elapsed < video.Duration ? MediaState.Playing : MediaState.Stopped; }
        }

        public void Play(Video video)
        {
            this.video = video;
            clock.Restart();
        }

        public Texture2D GetTexture()
        {
            return video.Frame;
        }
    }
}

namespace Microsoft.Xna.Framework.Content
{
    /// <summary>
    /// Reads a placeholder video: i32 width, i32 height, i32 duration in milliseconds. The xnb names
    /// it "Microsoft.Xna.Framework.Content.VideoReader, CombatTanks" so MonoGame finds it here.
    /// </summary>
    public class VideoReader : ContentTypeReader<Video>
    {
        protected override Video Read(ContentReader input, Video existingInstance)
        {
            int width = input.ReadInt32();
            int height = input.ReadInt32();
            int durationMs = input.ReadInt32();

            GraphicsDevice device = ((IGraphicsDeviceService)input.ContentManager.ServiceProvider
                .GetService(typeof(IGraphicsDeviceService))).GraphicsDevice;
            Color[] black = new Color[width * height];
            Array.Fill(black, Color.Black);
            Texture2D frame = new Texture2D(device, width, height);
            frame.SetData(black);

            return new Video { Duration = TimeSpan.FromMilliseconds(durationMs), Frame = frame };
        }
    }
}
