/*
 * Converts between WPF 3D points and vectors by copying the X, Y and Z components unchanged in
 * either direction.
 */
using System.Windows.Media.Media3D;

namespace PointVectorConversions
{
    internal static class PointVectorConverter
    {
        public static Vector3D ToVector(Point3D point)
        {
            return new Vector3D(point.X, point.Y, point.Z);
        }

        public static Point3D ToPoint(Vector3D vector)
        {
            return new Point3D(vector.X, vector.Y, vector.Z);
        }
    }
}
