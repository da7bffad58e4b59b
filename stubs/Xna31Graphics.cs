// Stand-in for the XNA 3.1 graphics API that MonoGame 3.8 dropped: SpriteBlendMode, SaveStateMode,
// the render state block, effect Begin/End, DepthStencilBuffer, CheckDeviceFormat and ShaderProfile,
// mapped onto MonoGame's state objects so the game's calls stay as written.

namespace Microsoft.Xna.Framework.Graphics
{
    /// <summary>
    /// How SpriteBatch blends sprites in XNA 3.1. AlphaBlend is not premultiplied.
    /// </summary>
    public enum SpriteBlendMode
    {
        None,
        AlphaBlend,
        Additive
    }

    /// <summary>
    /// Whether XNA 3.1's SpriteBatch restored the device states at End. MonoGame's End leaves its
    /// own states on the device, so the game sets RenderState again before drawing 3D.
    /// </summary>
    public enum SaveStateMode
    {
        None,
        SaveState
    }

    /// <summary>
    /// Pixel shader versions that XNA 3.1 could require of the device.
    /// </summary>
    public enum ShaderProfile
    {
        PS_2_0
    }

    public enum DeviceType
    {
        Hardware
    }

    public enum TextureUsage
    {
        Linear
    }

    public enum QueryUsages
    {
        None
    }

    public enum ResourceType
    {
        RenderTarget
    }

    /// <summary>
    /// XNA 3.1's render state block. MonoGame's state objects cannot be changed once bound, so each
    /// setter puts a whole new state object on the device.
    /// </summary>
    public class RenderState
    {
        readonly GraphicsDevice device;

        internal RenderState(GraphicsDevice device)
        {
            this.device = device;
        }

        /// <summary>
        /// Off draws opaque; on blends with source alpha (not premultiplied).
        /// </summary>
        public bool AlphaBlendEnable
        {
            set { device.BlendState = value ? BlendState.NonPremultiplied : BlendState.Opaque; }
        }

        /// <summary>
        /// MonoGame has no fixed-function alpha test, so turning it off leaves nothing to do.
        /// </summary>
        public bool AlphaTestEnable
        {
            set { }
        }

        public bool DepthBufferEnable
        {
            set { SetDepth(value, device.DepthStencilState.DepthBufferWriteEnable); }
        }

        public bool DepthBufferWriteEnable
        {
            set { SetDepth(device.DepthStencilState.DepthBufferEnable, value); }
        }

        void SetDepth(bool enable, bool write)
        {
            device.DepthStencilState = new DepthStencilState { DepthBufferEnable = enable, DepthBufferWriteEnable = write };
        }
    }

    /// <summary>
    /// XNA 3.1's separate depth buffer. A MonoGame render target carries its own depth buffer,
    /// chosen by the DepthFormat it is made with, so this one is only created.
    /// </summary>
    public class DepthStencilBuffer
    {
        public DepthStencilBuffer(GraphicsDevice graphicsDevice, int width, int height, DepthFormat format)
        {
        }
    }

    public static class Xna31GraphicsExtensions
    {
        extension(GraphicsDevice device)
        {
            public RenderState RenderState => new RenderState(device);

            /// <summary>
            /// MonoGame takes the vertex declaration from the vertex type of each draw call.
            /// </summary>
            public VertexDeclaration VertexDeclaration
            {
                set { }
            }
        }

        extension(GraphicsDeviceManager graphics)
        {
            /// <summary>
            /// MonoGame's OpenGL device always runs shaders, so there is no profile to require.
            /// </summary>
            public ShaderProfile MinimumPixelShaderProfile
            {
                set { }
            }
        }

        extension(SurfaceFormat)
        {
            public static SurfaceFormat Unknown => (SurfaceFormat)(-1);
        }

        extension(Color)
        {
            public static Color TransparentBlack => Color.Transparent;
        }

        public static void Begin(this SpriteBatch spriteBatch, SpriteBlendMode blendMode, SpriteSortMode sortMode, SaveStateMode stateMode)
        {
            spriteBatch.Begin(sortMode, blendMode == SpriteBlendMode.Additive ? BlendState.Additive
                : blendMode == SpriteBlendMode.None ? BlendState.Opaque : BlendState.NonPremultiplied);
        }

        /// <summary>
        /// Asks MonoGame whether it can render to checkFormat; the game only queries render targets.
        /// </summary>
        public static bool CheckDeviceFormat(this GraphicsAdapter adapter, DeviceType deviceType, SurfaceFormat adapterFormat,
            TextureUsage usage, QueryUsages queryUsages, ResourceType resourceType, SurfaceFormat checkFormat)
        {
            return adapter.QueryRenderTargetFormat(GraphicsProfile.HiDef, checkFormat, DepthFormat.None, 0, out _, out _, out _);
        }

        /// <summary>
        /// MonoGame applies an effect pass by pass, so Effect.Begin and End have nothing to do.
        /// </summary>
        public static void Begin(this Effect effect)
        {
        }

        public static void End(this Effect effect)
        {
        }

        /// <summary>
        /// ModelMesh.Draw applies the effect's parameters on every draw, so nothing waits to be committed.
        /// </summary>
        public static void CommitChanges(this Effect effect)
        {
        }

        public static void Begin(this EffectPass pass)
        {
            pass.Apply();
        }

        public static void End(this EffectPass pass)
        {
        }
    }
}
