/*
 * Models a line shape for a symbol editor: it collects endpoints from mouse clicks, draws the
 * first two with a pen of its own width and color, and stores itself as XML or in a compact binary
 * layout. Click adds or removes points and then calls Refresh, which fires Redraw so subscribers
 * repaint. Every DrawObject overload draws nothing until two points exist. The BinaryReader
 * constructor must read fields in the order Save writes them, just as LoadFromXmlNode reads the
 * attributes and child point elements that ToXML writes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using ZenveNo.SymbolEditor.Data;
using ZenveNo.SymbolEditor.SVGobjects;

namespace SymbolEditor.LineObjects
{
    class SvgLine : ISVGObject
    {
        /// <summary>
        /// Public and mutable; GetPointList hands out this same list object, so edits by a caller
        /// change the line directly.
        /// </summary>
        public List<Point> Points = new List<Point>();

        //Properties
        private IASymbol.SVGEvent event_Redraw;
        public int BorderWidth { get; set; }

        private Color borderColor;
        public void SetLineColor(Color val)
        {
            this.borderColor = val;
        }
        public Color GetLineColor()
        {
            return borderColor;
        }

        /// <summary>
        /// Starts false and is only stored and reported; none of the drawing methods here check it.
        /// </summary>
        private bool _visible = false;
        public void SetVisible(bool val)
        {
            this._visible = val;
        }
        public bool IsVisible()
        {
            return _visible;
        }

        private int _layer = 0;
        public int ObjectLayer
        {
            get { return _layer; }
            set { _layer = value; }
        }

        public event IASymbol.SVGEvent Redraw
        {
            add { event_Redraw += value; }
            remove { event_Redraw -= value; }
        }

        //Constructors
        public SvgLine()
        {
            // An unset (transparent) default is swapped for black so a new line never starts invisible.
            this.SetLineColor(GraphicsConversion.GeometryConverter.IsTransparent(IASymbol.DefaultColor) ? Color.Black : IASymbol.DefaultColor);
            this.BorderWidth = IASymbol.DefaultScale;
        }
        /// <summary>
        /// Same defaults as the parameterless constructor, plus the layer the new line belongs to.
        /// </summary>
        public SvgLine(int selectedLayer)
        {
            this.SetLineColor(GraphicsConversion.GeometryConverter.IsTransparent(IASymbol.DefaultColor) ? Color.Black : IASymbol.DefaultColor);
            this.BorderWidth = IASymbol.DefaultScale;
            this.ObjectLayer = selectedLayer;
        }
        /// <summary>
        /// Reads the layout Save writes: Int16 width, byte layer, Int32 ARGB color, byte point
        /// count, then that many Int16 X/Y pairs.
        /// </summary>
        public SvgLine(BinaryReader br)
        {
            BorderWidth = br.ReadInt16();
            ObjectLayer = br.ReadByte();
            SetLineColor(Color.FromArgb(br.ReadInt32()));
            Int32 pCount = br.ReadByte();
            for (int i = 0; i < pCount; i++)
                Points.Add(new Point(br.ReadInt16(), br.ReadInt16()));
            return;
        }

        //Draw
        public void DrawObject(Graphics g)
        {
            if (Points.Count <= 1)
                return;
            using (Pen penForline = new Pen(GetLineColor(), BorderWidth))
            {
                g.SmoothingMode = SmoothingMode.HighQuality;
                // Only Points[0] and Points[1] are drawn. Click stops at two points, but XML or
                // binary loading can append more.
                g.DrawLine(penForline, Points[0], Points[1]);
            }
        }
        public void DrawObject(Graphics g, int winSizeRatio, Color lineColor)
        {
            // Integer division, so winSizeRatio must lie between 1 and 600 to give a ratio of at
            // least 1. For example, winSizeRatio 200 gives ratio 3, so (300,150) is drawn at
            // (100,50) and width 4 becomes Ceiling(4/3) = 2. The ceiling keeps any positive width
            // at least 1 pixel.
            int ratio = 600 / winSizeRatio;
            if (Points.Count <= 1)
                return;
            using (Pen penForline = new Pen(lineColor, (float)Math.Ceiling((Double)this.BorderWidth / ratio)))
            {
                g.SmoothingMode = SmoothingMode.None;
                g.DrawLine(penForline, Points[0].X / ratio, Points[0].Y / ratio, Points[1].X / ratio, Points[1].Y / ratio);
            }
        }
        /// <summary>
        /// Scaled drawing that uses the line's own color.
        /// </summary>
        public void DrawObject(Graphics g, int winSizeRatio)
        {
            DrawObject(g, winSizeRatio, GetLineColor());
        }
        /// <summary>
        /// Full-scale drawing in a caller-chosen color instead of the stored one.
        /// </summary>
        public void DrawObject(Graphics g, Color color)
        {
            if (Points.Count > 1)
            {
                using (Pen pen = new Pen(color, BorderWidth))
                {
                    g.SmoothingMode = SmoothingMode.HighQuality;
                    g.DrawLine(pen, Points[0], Points[1]);
                }
            }
        }
        public void DrawPoints(Graphics g)
        {
            // Endpoint markers are red unless the line itself is red, in which case they are black
            // so they stay visible. The -3 offsets center each 6-pixel circle on its point.
            if (GetLineColor() != Color.Red)
            {
                using (Pen pen = new Pen(Color.Red, 6))
                {
                    foreach (Point p in Points)
                    {
                        g.SmoothingMode = SmoothingMode.AntiAlias;
                        g.DrawEllipse(pen, p.X - 3, p.Y - 3, 6, 6);
                    }
                }
            }
            else
            {
                using (Pen pen = new Pen(Color.Black, 6))
                {
                    foreach (Point p in Points)
                    {
                        g.SmoothingMode = SmoothingMode.AntiAlias;
                        g.DrawEllipse(pen, p.X - 3, p.Y - 3, 6, 6);
                    }
                }
            }
        }

        //Support
        public int Layer()
        {
            return ObjectLayer;
        }

        public void Click(object sender, MouseEventArgs e, Point p)
        {

            // Points.Contains compares exact coordinates, so a left click adds a new point only
            // while fewer than two exist.
            if (!(Points.Contains(p)) && e.Button == MouseButtons.Left)
            {
                if (Points.Count < 2)
                {
                    Points.Add(p);
                    Refresh();
                }
            }

            // A right click must land exactly on a stored point to remove it. The two branches
            // test different buttons, so one click never both adds and removes.
            if (Points.Contains(p) && e.Button == MouseButtons.Right)
            {
                Points.Remove(p);
                Refresh();
            }
        }

        public void Refresh()
        {
            // With no subscribers the delegate is null, so the event is raised only when one is
            // attached.
            if (event_Redraw != null)
            {
                event_Redraw();
            }
        }

        public bool PointExist(Point p)
        {
            return Points.Contains(p);
        }

        public List<Point> GetPointList()
        {
            return Points;
        }
        public void ReplacePoint(Point p, Point newP)
        {
            // Replaces only the first matching entry and does not call Refresh, so subscribers are
            // not notified.
            if (Points.Contains(p))
                Points[Points.IndexOf(p)] = newP;
        }

        // IO
        public string SVGType()
        {
            return IASymbol.SVGType_Line;
        }
        public ISVGObject LoadFromXmlNode(XmlNode node)
        {
            // A null node or null attribute set leaves the object unchanged. A missing attribute
            // makes the indexer return null and .Value throw. Points are appended to any existing
            // ones, one per child node, with no limit on their number.
            if (node == null || node.Attributes == null)
                return this;
            XmlAttributeCollection xmlAnsAttCol = node.Attributes;
            BorderWidth = Convert.ToInt32(xmlAnsAttCol[IASymbol.SVGParameter_PenSize].Value);
            ObjectLayer = Convert.ToInt32(xmlAnsAttCol[IASymbol.SVGParameter_Layer].Value);
            SetLineColor(Color.FromArgb(Convert.ToInt32(xmlAnsAttCol[IASymbol.SVGParameter_PenColor].Value)));
            XmlNodeList chlCnodes = node.ChildNodes;
            for (int j = 0; j < chlCnodes.Count; j++)
            {
                Points.Add(GraphicsConversion.GeometryConverter.ReadPointAttributes(chlCnodes[j]));
            }
            return this;
        }
        public void ToXML(XmlElement node)
        {
            // Writes one element with pen size, layer and ARGB color attributes, then one child
            // element per point, which is what LoadFromXmlNode reads back.
            XmlElement curElement = ZenveNo.XmlTools.XmlHelper.AddElement(node, IASymbol.SVGParameter_Line);

            curElement.SetAttribute(IASymbol.SVGParameter_PenSize, BorderWidth.ToString());
            curElement.SetAttribute(IASymbol.SVGParameter_Layer, ObjectLayer.ToString());
            curElement.SetAttribute(IASymbol.SVGParameter_PenColor, GetLineColor().ToArgb().ToString());

            foreach (Point p in Points)
            {
                GraphicsConversion.GeometryConverter.AppendPointElement(curElement, p);
            }
        }

        //Clone
        public ISVGObject Clone()
        {
            // The constructor's default color and width are overwritten below. Points go into a
            // new list, so editing the clone leaves the original alone. The visibility flag and
            // Redraw subscribers are not carried over.
            SvgLine newClone = new SvgLine();
            foreach (Point p in this.Points)
            {
                newClone.Points.Add(new Point(p.X, p.Y));
            }
            newClone.SetLineColor(this.GetLineColor());
            newClone.BorderWidth = this.BorderWidth;
            newClone.ObjectLayer = this.ObjectLayer;
            return newClone;
        }

        public Color GetColor()
        {
            return GetLineColor();
        }

        public void Save(BinaryWriter bw)
        {
            // Width is narrowed to Int16, so only widths within Int16 survive the round trip.
            bw.Write((Int16)BorderWidth);
            bw.Write((byte)ObjectLayer);
            bw.Write(GetLineColor().ToArgb());
            // Point count, layer and coordinates are narrowed to byte and Int16, so the binary
            // form only round-trips layers 0-255 and coordinates within Int16, and at most 255
            // points are written (a longer line keeps its first 255, matching the count); the
            // constructor reading a BinaryReader must keep this exact field order.
            bw.Write((byte)Math.Min(Points.Count, byte.MaxValue));
            foreach (Point p in Points.GetRange(0, Math.Min(Points.Count, byte.MaxValue)))
            {
                bw.Write((Int16)p.X);
                bw.Write((Int16)p.Y);
            }
            return;
        }
    }
}
