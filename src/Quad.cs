using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Combat_tanks
{
    /// <summary>
    /// A flat rectangle centred on origin, facing normal, with its top edge along up. Vertices and
    /// Indexes form two clockwise triangles seen from the normal side, textured 0..1.
    /// </summary>
    public class Quad
    {
        public Vector3 UpperLeft;
        public Vector3 UpperRight;
        public Vector3 LowerLeft;
        public VertexPositionNormalTexture[] Vertices;
        public short[] Indexes;

        public Quad(Vector3 origin, Vector3 normal, Vector3 up, float width, float height)
        {
            // Seen from the normal side, normal x up points to the left.
            Vector3 left = Vector3.Cross(normal, up);
            Vector3 upperCenter = origin + up * height / 2;
            UpperLeft = upperCenter + left * width / 2;
            UpperRight = upperCenter - left * width / 2;
            LowerLeft = UpperLeft - up * height;
            Vector3 lowerRight = UpperRight - up * height;

            Vertices = new VertexPositionNormalTexture[]
            {
                new VertexPositionNormalTexture(LowerLeft, normal, new Vector2(0, 1)),
                new VertexPositionNormalTexture(UpperLeft, normal, new Vector2(0, 0)),
                new VertexPositionNormalTexture(lowerRight, normal, new Vector2(1, 1)),
                new VertexPositionNormalTexture(UpperRight, normal, new Vector2(1, 0))
            };
            Indexes = new short[] { 1, 3, 0, 0, 3, 2 };
        }
    }
}
