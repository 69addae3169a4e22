// Stand-in for Managed DirectX's Microsoft.DirectX.Direct3D.CustomVertex: its PositionColored
// vertex (position and ARGB colour), which part 034 also uses as plain data on its GDI+ path.
namespace Microsoft.DirectX.Direct3D
{
    public struct CustomVertex
    {
        public struct PositionColored
        {
            public const VertexFormats Format = VertexFormats.Position | VertexFormats.Diffuse;

            public float X;
            public float Y;
            public float Z;
            public int Color;

            public PositionColored(Vector3 value, int c)
            {
                X = value.X;
                Y = value.Y;
                Z = value.Z;
                Color = c;
            }

            public Vector3 Position
            {
                get { return new Vector3(X, Y, Z); }
                set
                {
                    X = value.X;
                    Y = value.Y;
                    Z = value.Z;
                }
            }
        }
    }
}
