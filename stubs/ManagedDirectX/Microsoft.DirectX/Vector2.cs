// Stand-in for Managed DirectX's Microsoft.DirectX.Vector2 (a 2-component float vector).
namespace Microsoft.DirectX
{
    public struct Vector2
    {
        public float X;
        public float Y;

        public Vector2(float valueX, float valueY)
        {
            X = valueX;
            Y = valueY;
        }
    }
}
