/*
 * Describes one particle vertex as four fields packed with no padding, plus the matching vertex
 * declaration used to feed them to a shader.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Runtime.InteropServices;

namespace Combat_tanks
{
    
    [StructLayout(LayoutKind.Sequential)]
    struct ParticleVertex
    {
        /// <summary>
        /// 12 + 12 + 4 + 4 = 32 bytes. The element offsets below are 0, 12, 24 and 28.
        /// </summary>
        public const int SizeInBytes = 4 * 3 + 4 * 3 + 4 + 4;
        public Vector3 Position;
        /// <summary>
        /// Velocity is sent under the Normal usage, and Time under TextureCoordinate.
        /// </summary>
        public Vector3 Velocity;
        public Color Random;
        public float Time;
        public static readonly VertexElement[] VertexElements =
        new VertexElement[]
        {
            new VertexElement(0, VertexElementFormat.Vector3, VertexElementUsage.Position, 0),
            new VertexElement(sizeof(float) * 3, VertexElementFormat.Vector3, VertexElementUsage.Normal, 0),
            new VertexElement(sizeof(float) * (3 + 3), VertexElementFormat.Color, VertexElementUsage.Color, 0),
            new VertexElement(sizeof(float) * (3 + 3) + 4, VertexElementFormat.Single, VertexElementUsage.TextureCoordinate, 0),
        };
        
    }
}
