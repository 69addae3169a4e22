/*
 * Converts System.Drawing points and colors to text and XML: a point becomes "x;y" or a Coordinate
 * element with x and y attributes that ReadPointAttributes reads back, and a color becomes six hex
 * digits.
 */
using System;
using System.Xml;
using System.Drawing;
using ZenveNo.XmlTools;

namespace GraphicsConversion
{
    class GeometryConverter
    {
        private static readonly char[] HexDigits;

        static GeometryConverter()
        {
            HexDigits = new char[16] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' };
        }

        /// <summary>
        /// Coordinates are joined with a semicolon, so (3, 4) gives "3;4".
        /// </summary>
        public static string PointToString(Point point)
        {
            return point.X + ";" + point.Y;
        }

        /// <summary>
        /// Alpha is dropped, and each of R, G and B becomes two uppercase hex digits, so (255, 128,
        /// 0) gives "FF8000".
        /// </summary>
        public static string ColorToHex(Color color)
        {
            byte[] components = new byte[3] {color.R, color.G, color.B};
            char[] hex = new char[components.Length * 2];
            for(int index = 0; index < components.Length; index++)
            {
                int value = components[index];
                hex[index * 2] = HexDigits[value >> 4];
                hex[index * 2 + 1] = HexDigits[value & 0x0F];
            }
            return new string(hex);
        }

        public static void AppendPointElement(XmlElement parent, Point point)
        {
            // A null parent is ignored without adding anything.
            if (parent == null)
            {
                return;
            }
            XmlElement coordinate = XmlHelper.AddElement(parent, "Coordinate");
            coordinate.SetAttribute("x", point.X.ToString());
            coordinate.SetAttribute("y", point.Y.ToString());
        }

        /// <summary>
        /// A null node or attribute collection gives (0, 0); a missing x or y attribute, or
        /// non-numeric text, throws.
        /// </summary>
        public static Point ReadPointAttributes(XmlNode node)
        {
            Point point = new Point();
            if(node != null)
            {
                if(node.Attributes != null)
                {
                    XmlAttributeCollection attributes = node.Attributes;
                    point.X = Convert.ToInt32(attributes["x"].Value);
                    point.Y = Convert.ToInt32(attributes["y"].Value);
                }
            }
            return point;
        }

        /// <summary>
        /// True only when all four ARGB channels match Color.Transparent (alpha 0, RGB 255), so
        /// other alpha-0 colors are not treated as transparent.
        /// </summary>
        public static bool IsTransparent(Color color)
        {
            if ((color.A == Color.Transparent.A) && (color.B == Color.Transparent.B) && (color.G == Color.Transparent.G) && (color.R == Color.Transparent.R))
            {
                return true;
            }
            return false;
        }
    }
}
