/*
 * Each instance stores the three vertex indices of one triangle. ComputeSortKey projects those
 * vertices through the chart into viewport space, orders them with the point comparer and keeps
 * the first as the key. CompareTo then orders triangles by those keys, so ComputeSortKey must run
 * on both sides first; otherwise the default point is compared.
 */
using System;
using System.Linq;
using System.Windows.Media.Media3D;

namespace TriangleOrdering
{
    using PerspeX = ZenveNo.PelviLio.Chart3D;
    using MainPoints = Point3DCollection;
    internal class TriangleSortKey : System.IComparable<TriangleSortKey>
    {
        readonly Point3D[] points;
        readonly int firstIndex, secondIndex, thirdIndex;
        readonly Graph3DComparers.Point3DComparer comparer;
        Point3D sortKey;
        public TriangleSortKey(int first, int second, int third)
        {
            points = new Point3D[3];
            comparer = new Graph3DComparers.Point3DComparer();

            firstIndex = first;
            secondIndex = second;
            thirdIndex = third;
        }

        public void ComputeSortKey(PerspeX chart, MainPoints positions)
        {
            points[0] = chart.ToViewportPoint(positions[firstIndex]);
            points[1] = chart.ToViewportPoint(positions[secondIndex]);
            points[2] = chart.ToViewportPoint(positions[thirdIndex]);
            // The sort reorders the same array that Points returns, so callers see the projected
            // vertices in comparer order.
            Array.Sort(points, comparer.Compare);

            sortKey = points.First();
        }

        public void AppendTriangleIndices(System.Windows.Media.Int32Collection indices)
        {
            indices.Add(firstIndex);
            indices.Add(secondIndex);
            indices.Add(thirdIndex);

            // The triangle is added a second time with the second and third indices swapped, which
            // reverses its winding so it faces the other way too.
            indices.Add(firstIndex);
            indices.Add(thirdIndex);
            indices.Add(secondIndex);
        }

        public Point3D[] Points => points;

        public int CompareTo(TriangleSortKey other)
        {
            return comparer.Compare(sortKey, other.sortKey);
        }
    }
}
