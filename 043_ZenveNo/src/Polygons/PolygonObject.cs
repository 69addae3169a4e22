/*
 * Represents an editable closed polygon for the symbol editor, with an ordered vertex list, border
 * width, border and fill colours, a layer number and a hidden flag. Mouse clicks add or remove
 * vertices and then call Refresh, which raises Redraw for subscribers. Drawing has three forms:
 * full size, a scaled-down copy and a single-colour overlay, plus separate vertex markers. State
 * round-trips through XML (ToXML and LoadFromXmlNode) and through a compact binary layout (Save
 * and the BinaryReader constructor), and each pair must keep the same fields in the same order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using ZenveNo.SymbolEditor.Data;
using ZenveNo.SymbolEditor.SVGobjects;
using ZenveNo.XmlTools;
namespace Polygons
{
    internal class PolygonObject : ISVGObject
    {
        /// <summary>
        /// Vertices in drawing order; the polygon is closed by joining the last point back to the
        /// first, and Click keeps this list free of duplicates.
        /// </summary>
        public List<Point> points;
        /// <summary>
        /// Backing delegate for the Redraw event; it is null while nobody is subscribed, which
        /// Refresh checks before invoking.
        /// </summary>
        private IASymbol.SVGEvent redraw;

        private Color borderColor;

        private int borderWidth;

        private Color fillColor;

        private bool hidden;

        private int objectLayer;

        public void SetBorderColor(Color color)
        {
            borderColor = color;
        }

        public Color GetBorderColor()
        {
            return borderColor;
        }

        public int BorderWidth
        {
            get
            {
                return borderWidth;
            }
            set
            {
                borderWidth = value;
            }
        }

        public void SetFillColor(Color color)
        {
            fillColor = color;
        }

        public Color GetFillColor()
        {
            return fillColor;
        }

        public void SetHidden(bool value)
        {
            hidden = value;
        }

        public bool IsHidden()
        {
            return hidden;
        }

        public int ObjectLayer
        {
            get
            {
                return objectLayer;
            }
            set
            {
                objectLayer = value;
            }
        }

        public event IASymbol.SVGEvent Redraw
        {
            add
            {
                // Lock-free subscribe: build the combined delegate from a snapshot, then swap it
                // in only if the field still holds that snapshot, retrying if another thread
                // changed it in between.
                IASymbol.SVGEvent sVGEvent = redraw;
                IASymbol.SVGEvent sVGEvent2;
                do
                {
                    sVGEvent2 = sVGEvent;
                    IASymbol.SVGEvent value2 = (IASymbol.SVGEvent)Delegate.Combine(sVGEvent2, value);
                    sVGEvent = System.Threading.Interlocked.CompareExchange(ref redraw, value2, sVGEvent2);
                }
                while (sVGEvent != sVGEvent2);
            }
            remove
            {
                // Same compare-and-swap retry as add, using Delegate.Remove so an unsubscribe that
                // races with another change is not lost.
                IASymbol.SVGEvent sVGEvent = redraw;
                IASymbol.SVGEvent sVGEvent2;
                do
                {
                    sVGEvent2 = sVGEvent;
                    IASymbol.SVGEvent value2 = (IASymbol.SVGEvent)Delegate.Remove(sVGEvent2, value);
                    sVGEvent = System.Threading.Interlocked.CompareExchange(ref redraw, value2, sVGEvent2);
                }
                while (sVGEvent != sVGEvent2);
            }
        }

        public PolygonObject()
        {
            points = new List<Point>();
            BorderWidth = IASymbol.DefaultScale;
            // A transparent default would give an invisible outline on a transparent fill, so
            // black is used in that case.
            if (GraphicsConversion.GeometryConverter.IsTransparent(IASymbol.DefaultColor))
            {
                SetBorderColor(Color.Black);
            }
            else
            {
                SetBorderColor(IASymbol.DefaultColor);
            }
            SetFillColor(Color.Transparent);
        }

        public PolygonObject(int layer)
        {
            points = new List<Point>();
            BorderWidth = IASymbol.DefaultScale;
            if (GraphicsConversion.GeometryConverter.IsTransparent(IASymbol.DefaultColor))
            {
                SetBorderColor(Color.Black);
            }
            else
            {
                SetBorderColor(IASymbol.DefaultColor);
            }
            SetFillColor(Color.Transparent);
            ObjectLayer = layer;
        }

        /// <summary>
        /// Reads fields in the exact order Save writes them: short width, byte layer, border ARGB,
        /// fill ARGB, byte count, then X/Y short pairs.
        /// </summary>
        public PolygonObject(System.IO.BinaryReader reader)
        {
            points = new List<Point>();
            BorderWidth = reader.ReadInt16();
            ObjectLayer = reader.ReadByte();
            SetBorderColor(Color.FromArgb(reader.ReadInt32()));
            SetFillColor(Color.FromArgb(reader.ReadInt32()));
            for (int count = reader.ReadByte(), n = 0; n < count; n++)
            {
                points.Add(new Point(reader.ReadInt16(), reader.ReadInt16()));
            }
        }

        public void DrawObject(Graphics graphics)
        {
            // A polygon needs at least two points to draw anything, so zero or one point draws
            // nothing.
            if (points.Count <= 1)
            {
                return;
            }
            using (Pen pen = new Pen(GetBorderColor(), BorderWidth))
            {
                using (SolidBrush brush = new SolidBrush(GetFillColor()))
                {
                    graphics.SmoothingMode = SmoothingMode.HighQuality;
                    // Fill is skipped for a transparent fill, leaving only the outline.
                    if (GetFillColor() != Color.Transparent)
                    {
                        graphics.FillPolygon(brush, points.ToArray());
                    }
                    // When border and fill share a colour the filled shape already shows the edge,
                    // so the outline is left out.
                    if (GetBorderColor() != GetFillColor())
                    {
                        graphics.DrawPolygon(pen, points.ToArray());
                    }
                }
            }
        }

        public void DrawObject(Graphics graphics, int size)
        {
            DrawObject(graphics, size, GetBorderColor());
        }

        public void DrawObject(Graphics graphics, int size, Color color)
        {
            // Stored coordinates are scaled down by integer division; e.g. size 60 gives factor
            // 10, so point (125, 40) becomes (12, 4).
            int factor = 600 / size;
            if (points.Count <= 1)
            {
                return;
            }
            // Pen width is divided by the same factor and rounded up, so a width of 15 at factor
            // 10 becomes 2 rather than 1.
            using (Pen pen = new Pen(color, (int)Math.Ceiling((double)BorderWidth / factor)))
            {
                using (SolidBrush brush = new SolidBrush(GetFillColor()))
                {
                    List<Point> scaledPoints = points.Select((Point t) => new Point(t.X / factor, t.Y / factor)).ToList();
                    if (GetFillColor() != Color.Transparent)
                    {
                        graphics.FillPolygon(brush, scaledPoints.ToArray());
                    }
                    // Unlike the full-size overload, the outline here is always drawn, in the
                    // colour passed in.
                    graphics.DrawPolygon(pen, scaledPoints.ToArray());
                }
            }
        }

        /// <summary>
        /// Draws the shape entirely in the given colour, keeping only which of fill and outline are
        /// present.
        /// </summary>
        public void DrawObject(Graphics graphics, Color color)
        {
            if (points.Count <= 1)
            {
                return;
            }
            // Colours are compared by ARGB value here, so any colour with the same components as
            // Transparent counts as transparent.
            if (GetFillColor().ToArgb() != Color.Transparent.ToArgb())
            {
                using (SolidBrush brush = new SolidBrush(color))
                {
                    graphics.SmoothingMode = SmoothingMode.HighQuality;
                    graphics.FillPolygon(brush, points.ToArray());
                }
            }
            if (GetBorderColor().ToArgb() == Color.Transparent.ToArgb())
            {
                return;
            }
            // The overlay outline uses a default one-pixel pen, not BorderWidth.
            using (Pen pen = new Pen(color))
            {
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                graphics.DrawPolygon(pen, points.ToArray());
            }
        }

        public void DrawPoints(Graphics graphics)
        {
            // Vertex markers are red, but black on a red fill so they stay visible against it.
            if (GetFillColor() != Color.Red)
            {
                using (Pen pen = new Pen(Color.Red, 6f))
                {
                    foreach (Point item in points)
                    {
                        graphics.SmoothingMode = SmoothingMode.AntiAlias;
                        // A 6x6 ellipse whose corner is offset by 3 is centred on the vertex.
                        graphics.DrawEllipse(pen, item.X - 3, item.Y - 3, 6, 6);
                    }
                    return;
                }
            }
            using (Pen pen2 = new Pen(Color.Black, 6f))
            {
                foreach (Point item2 in points)
                {
                    graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    graphics.DrawEllipse(pen2, item2.X - 3, item2.Y - 3, 6, 6);
                }
            }
        }

        public int Layer()
        {
            return ObjectLayer;
        }

        /// <summary>
        /// Left click appends a new point and right click removes an existing one; clicking on an
        /// existing point with the left button, or off any point with the right, changes nothing.
        /// </summary>
        public void Click(object sender, MouseEventArgs args, Point point)
        {
            if (!points.Contains(point) && args.Button == MouseButtons.Left)
            {
                points.Add(point);
                Refresh();
            }
            if (points.Contains(point) && args.Button == MouseButtons.Right)
            {
                points.Remove(point);
                Refresh();
            }
        }

        /// <summary>
        /// Raises Redraw so subscribers can repaint; safe to call with no subscribers.
        /// </summary>
        public void Refresh()
        {
            if (redraw != null)
            {
                redraw();
            }
        }

        public bool PointExist(Point point)
        {
            return points.Contains(point);
        }

        /// <summary>
        /// Returns the live list, not a copy, so callers that change it change this polygon
        /// directly.
        /// </summary>
        public List<Point> GetPointList()
        {
            return points;
        }

        /// <summary>
        /// Only the first matching point is replaced, keeping its position in the drawing order;
        /// nothing happens if oldPoint is absent.
        /// </summary>
        public void ReplacePoint(Point oldPoint, Point newPoint)
        {
            if (points.Contains(oldPoint))
            {
                points[points.IndexOf(oldPoint)] = newPoint;
            }
        }

        public string SVGType()
        {
            // This type name matches the element name written by ToXML.
            return "SVGRectanlge";
        }

        /// <summary>
        /// Points read from child nodes are appended to any already present, and the same instance
        /// is returned; a null node or one without attributes leaves it unchanged.
        /// </summary>
        public ISVGObject LoadFromXmlNode(XmlNode node)
        {
            if (node != null && node.Attributes != null)
            {
                XmlAttributeCollection attributes = node.Attributes;
                BorderWidth = Convert.ToInt32(attributes["BorderWidth"].Value);
                ObjectLayer = Convert.ToInt32(attributes["ObjectLayer"].Value);
                SetBorderColor(Color.FromArgb(Convert.ToInt32(attributes["BorderColor"].Value)));
                // Fill colour is stored under the InternalColor attribute, matching ToXML.
                SetFillColor(Color.FromArgb(Convert.ToInt32(attributes["InternalColor"].Value)));
                XmlNodeList childNodes = node.ChildNodes;
                for (int i = 0; i < childNodes.Count; i++)
                {
                    points.Add(GraphicsConversion.GeometryConverter.ReadPointAttributes(childNodes[i]));
                }
            }
            return this;
        }

        public void ToXML(XmlElement parent)
        {
            // Colours are written as signed ARGB integers, which LoadFromXmlNode turns back with
            // Color.FromArgb.
            XmlElement xmlElement = XmlHelper.AddElement(parent, "SVGRectanlge");
            xmlElement.SetAttribute("BorderWidth", BorderWidth.ToString());
            xmlElement.SetAttribute("ObjectLayer", ObjectLayer.ToString());
            xmlElement.SetAttribute("BorderColor", GetBorderColor().ToArgb().ToString());
            xmlElement.SetAttribute("InternalColor", GetFillColor().ToArgb().ToString());
            for (int i = 0; i < points.Count; i++)
            {
                GraphicsConversion.GeometryConverter.AppendPointElement(xmlElement, points[i]);
            }
        }

        /// <summary>
        /// Builds an independent copy with its own point list; the constructor's defaults are all
        /// overwritten, and Redraw subscribers are not carried over.
        /// </summary>
        public ISVGObject Clone()
        {
            PolygonObject polygonObject = new PolygonObject();
            foreach (Point item in points)
            {
                polygonObject.points.Add(new Point(item.X, item.Y));
            }
            polygonObject.SetBorderColor(GetBorderColor());
            polygonObject.BorderWidth = BorderWidth;
            polygonObject.SetFillColor(GetFillColor());
            polygonObject.ObjectLayer = ObjectLayer;
            return polygonObject;
        }

        /// <summary>
        /// The border colour stands as the polygon's representative colour.
        /// </summary>
        public Color GetColor()
        {
            return GetBorderColor();
        }

        public void Save(System.IO.BinaryWriter writer)
        {
            // Width is narrowed to a short and the layer to a byte, so values outside those ranges
            // do not read back unchanged.
            writer.Write((short)BorderWidth);
            writer.Write((byte)ObjectLayer);
            writer.Write(GetBorderColor().ToArgb());
            writer.Write(GetFillColor().ToArgb());
            // The count is written as one byte, so at most 255 points are written: a polygon with
            // more keeps its first 255, and the count always matches the points that follow.
            writer.Write((byte)Math.Min(points.Count, byte.MaxValue));
            foreach (Point item in points.Take(byte.MaxValue))
            {
                // Coordinates are also narrowed to shorts, matching the reads in the BinaryReader
                // constructor.
                writer.Write((short)item.X);
                writer.Write((short)item.Y);
            }
        }
    }
}
