/*
 * A circle shape for a symbol editor. It keeps a center point, a width and height, border and fill
 * colors, a border width and a layer. It can draw itself at full scale, at a zoom level, or in one
 * override color, and it is placed or removed by mouse clicks. It saves and loads through XML
 * attributes and through a binary stream in a fixed field order. Position starts at a sentinel
 * point that means "not placed". The drawing methods that take a color or zoom return early while
 * Position holds it, and placement changes are announced through Redraw.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using ZenveNo.SymbolEditor.Data;
using ZenveNo.SymbolEditor.SVGobjects;
using ZenveNo.XmlTools;

namespace CircleSymbols
{
    class CircleObject : ISVGObject
    {
        /// <summary>
        /// Every constructor sets this sentinel to (-100,-100). A circle whose center is really at
        /// (-100,-100) is therefore treated as unplaced and is not drawn.
        /// </summary>
        readonly Point _mEmptyPoint;

        /// <summary>
        /// Position is the circle's center. Drawing subtracts half the size to get the top-left
        /// corner. For example, Position (100,100) with Width 80 gives an ellipse box at (60,60) of
        /// size 80.
        /// </summary>
        public Point Position;
        public int Width;
        public int Height;

        /// <summary>
        /// This is the backing delegate for Redraw. Refresh invokes it only when at least one
        /// handler is attached.
        /// </summary>
        private IASymbol.SVGEvent _redraw;

        private Color _color;
        private int _borderWidth;
        private Color _fillColor;
        private bool _active;
        private int _objectLayer;

        public void SetBorderColor(Color value)
        {
            _color = value;
        }

        public Color GetBorderColor()
        {
            return _color;
        }

        public int BorderWidth
        {
            get { return _borderWidth; }
            set { _borderWidth = value; }
        }

        public void SetFillColor(Color value)
        {
            _fillColor = value;
        }

        public Color GetFillColor()
        {
            return _fillColor;
        }

        public void SetActive(bool value)
        {
            _active = value;
        }

        public bool IsActive()
        {
            return _active;
        }

        public int ObjectLayer
        {
            get { return _objectLayer; }
            set
            {
                _objectLayer = value;
            }
        }

        public event IASymbol.SVGEvent Redraw
        {
            add { _redraw += value; }
            remove { _redraw -= value; }
        }

        public CircleObject()
        {
            _mEmptyPoint = new Point(-100, -100);
            Position = _mEmptyPoint;
            // If the default color counts as transparent, black is used instead, so a new circle
            // has a visible outline.
            SetBorderColor(GraphicsConversion.GeometryConverter.IsTransparent(IASymbol.DefaultColor) ? Color.Black : IASymbol.DefaultColor);
            SetFillColor(Color.Transparent);
            BorderWidth = IASymbol.DefaultScale;
            Width = 80;
            Height = 80;
        }

        public CircleObject(int layer)
        {
            _mEmptyPoint = new Point(-100, -100);
            Position = _mEmptyPoint;
            ObjectLayer = layer;
            SetBorderColor(GraphicsConversion.GeometryConverter.IsTransparent(IASymbol.DefaultColor) ? Color.Black : IASymbol.DefaultColor);
            SetFillColor(Color.Transparent);
            BorderWidth = IASymbol.DefaultScale;
            Width = 80;
            Height = 80;
        }

        /// <summary>
        /// Fields are read in exactly the order Save writes them: width, border width and height as
        /// Int16, layer as one byte, the two colors as Int32 ARGB, then X and Y as Int16. Changing
        /// one method means changing the other.
        /// </summary>
        public CircleObject(BinaryReader fstream)
        {
            _mEmptyPoint = new Point(-100, -100);
            Position = _mEmptyPoint;
            Width = fstream.ReadInt16();
            BorderWidth = fstream.ReadInt16();
            Height = fstream.ReadInt16();
            ObjectLayer = fstream.ReadByte();
            SetBorderColor(Color.FromArgb(fstream.ReadInt32()));
            SetFillColor(Color.FromArgb(fstream.ReadInt32()));
            Position = new Point(fstream.ReadInt16(), fstream.ReadInt16());
        }

        #region ISVGObject Members

        public void DrawObject(Graphics g)
        {
            // An unplaced circle draws nothing.
            if (Position == _mEmptyPoint) return;
            using (Pen pen = new Pen(GetBorderColor(), BorderWidth))
            using (SolidBrush br = new SolidBrush(GetFillColor()))
            {
                g.SmoothingMode = SmoothingMode.HighQuality;
                if (GetFillColor() != Color.Transparent)
                {
                    g.FillEllipse(br, Position.X - Width / 2, Position.Y - Height / 2, Width, Height);
                }
                // The outline is skipped when it would be the same color as the fill.
                if (GetBorderColor() != GetFillColor())
                {
                    g.DrawEllipse(pen, Position.X - Width / 2, Position.Y - Height / 2, Width, Height);
                }
            }
        }

        public void DrawObject(Graphics g, int zoomFactor)
        {
            DrawObject(g, zoomFactor, GetBorderColor());
        }

        public void DrawObject(Graphics g, int zoomFactor, Color drawColor)
        {
            // This is integer division, so the divisor is whole. For example, zoomFactor 300 gives
            // 2 and halves every coordinate, and 600 gives 1. A zoomFactor of 0, or any value
            // above 600 (divisor 0), throws DivideByZeroException in the divisions that follow.
            int iConstZoomFactor = 600 / zoomFactor;
            if (Position == _mEmptyPoint) return;
            // The pen width is rounded up, so a thin border keeps at least one pixel. For example,
            // BorderWidth 3 with divisor 2 gives 1.5, which becomes 2.
            using (Pen pen = new Pen(drawColor, (int)Math.Ceiling((double)BorderWidth / iConstZoomFactor)))
            using (SolidBrush br = new SolidBrush(GetFillColor()))
            {
                g.SmoothingMode = SmoothingMode.None;
                if (GetFillColor() != Color.Transparent)
                {
                    // Each term is divided separately with integer division. For example, Position
                    // (101,100), Width 80 and divisor 2 give x = 50 - 20 = 30 and a width of 40.
                    g.FillEllipse(br, Position.X / iConstZoomFactor - Width / iConstZoomFactor / 2, Position.Y / iConstZoomFactor - Height / iConstZoomFactor / 2, Width / iConstZoomFactor, Height / iConstZoomFactor);
                }
                // Here the passed drawColor is compared with the fill, not the stored border
                // color.
                if (drawColor != GetFillColor())
                {
                    g.DrawEllipse(pen, Position.X / iConstZoomFactor - Width / iConstZoomFactor / 2, Position.Y / iConstZoomFactor - Height / iConstZoomFactor / 2, Width / iConstZoomFactor, Height / iConstZoomFactor);
                }
            }
        }

        /// <summary>
        /// Both the fill and the outline are painted in the one given color, and the outline uses a
        /// default one-pixel pen. Both transparency checks compare ARGB values, and a transparent
        /// border skips the outline.
        /// </summary>
        public void DrawObject(Graphics g, Color borderColor)
        {
            if (Position == _mEmptyPoint) return;
            if (GetFillColor().ToArgb() != Color.Transparent.ToArgb())
            {
                using (SolidBrush br = new SolidBrush(borderColor))
                {
                    g.SmoothingMode = SmoothingMode.HighQuality;
                    g.FillEllipse(br, Position.X - Width / 2, Position.Y - Height / 2, Width, Height);
                }
            }
            if (GetBorderColor().ToArgb() == Color.Transparent.ToArgb()) return;
            using (Pen pen = new Pen(borderColor))
            {
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.DrawEllipse(pen, Position.X - Width / 2, Position.Y - Height / 2, Width, Height);
            }
        }

        /// <summary>
        /// This draws 6x6 handle rings: red at the center, and green at the right edge (X +
        /// Width/2) and at the bottom edge (Y + Height/2). Each switches to black or blue when the
        /// circle's own colors already use that handle color, so the handle stays visible. There is
        /// no sentinel check here.
        /// </summary>
        public void DrawPoints(Graphics g)
        {
            if (GetFillColor() != Color.Red)
            {
                using (Pen pen = new Pen(Color.Red, 6))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.DrawEllipse(pen, Position.X - 3, Position.Y - 3, 6, 6);
                }
            }
            else
            {
                using (Pen pen = new Pen(Color.Black, 6))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.DrawEllipse(pen, Position.X - 3, Position.Y - 3, 6, 6);
                }
            }

            if (GetFillColor() != Color.Green && GetBorderColor() != Color.Green)
            {
                using (Pen pen = new Pen(Color.Green, 6))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.DrawEllipse(pen, Position.X - 3 + Width / 2, Position.Y - 3, 6, 6);
                    g.DrawEllipse(pen, Position.X - 3, Position.Y - 3 + Height / 2, 6, 6);
                }
            }
            else
            {
                using (Pen pen = new Pen(Color.Blue, 6))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.DrawEllipse(pen, Position.X - 3 + Width / 2, Position.Y - 3, 6, 6);
                    g.DrawEllipse(pen, Position.X - 3, Position.Y - 3 + Height / 2, 6, 6);
                }
            }
        }
        public int Layer()
        {
            return ObjectLayer;
        }

        /// <summary>
        /// A left click while unplaced puts the center at p and refreshes. The same click then
        /// falls through and fails the right-button test.
        /// </summary>
        public void Click(object sender, MouseEventArgs e, Point p)
        {
            if (Position == _mEmptyPoint && e.Button == MouseButtons.Left)
            {
                Position = p;
                Refresh();
            }
            if (Position == _mEmptyPoint) return;
            // Removal needs a right click exactly on the center, with no tolerance. It resets
            // Position to the sentinel.
            if (e.Button != MouseButtons.Right || p != Position) return;
            Position = _mEmptyPoint;
            Refresh();
        }

        public void Refresh()
        {
            if (_redraw != null)
            {
                _redraw();
            }
        }

        public bool PointExist(Point point)
        {
            return point == Position;
        }

        /// <summary>
        /// The list always has exactly one point, which is the sentinel when the circle is
        /// unplaced.
        /// </summary>
        public List<Point> GetPointList()
        {
            return new List<Point> { Position };
        }

        /// <summary>
        /// The circle moves only when oldPoint matches the center exactly.
        /// </summary>
        public void ReplacePoint(Point oldPoint, Point newPoint)
        {
            if (Position == oldPoint)
            {
                Position = newPoint;
            }
        }

        /// <summary>
        /// "SVGCircle" is the type code for this object; IASymbol tags and reads it by this name.
        /// </summary>
        public string SVGType()
        {
            return "SVGCircle";
        }

        /// <summary>
        /// A missing attribute makes the name indexer return null, so reading .Value throws. Each
        /// child node is read as a point, so the last child sets Position. The method returns this
        /// even when node is null.
        /// </summary>
        public ISVGObject LoadFromXmlNode(XmlNode node)
        {
            if (node != null && node.Attributes != null)
            {
                var attributes = node.Attributes;
                Width = Convert.ToInt32(attributes["width"].Value);
                BorderWidth = Convert.ToInt32(attributes["borderwidth"].Value);
                Height = Convert.ToInt32(attributes["height"].Value);
                ObjectLayer = Convert.ToInt32(attributes["layer"].Value);
                SetBorderColor(Color.FromArgb(Convert.ToInt32(attributes["linecolor"].Value)));
                SetFillColor(Color.FromArgb(Convert.ToInt32(attributes["areacolor"].Value)));
                XmlNodeList pointNodes = node.ChildNodes;
                for (int i = 0; i < pointNodes.Count; i++)
                {
                    Position = GraphicsConversion.GeometryConverter.ReadPointAttributes(pointNodes[i]);
                }
            }
            return this;
        }

        public void ToXML(XmlElement root)
        {
            // The attribute names match the ones LoadFromXmlNode reads. Colors are stored as
            // signed ARGB integers.
            XmlElement element = XmlHelper.AddElement(root, "SVGCircle");

            element.SetAttribute("width", Width.ToString());
            element.SetAttribute("borderwidth", BorderWidth.ToString());
            element.SetAttribute("height", Height.ToString());
            element.SetAttribute("layer", ObjectLayer.ToString());
            element.SetAttribute("linecolor", GetBorderColor().ToArgb().ToString());
            element.SetAttribute("areacolor", GetFillColor().ToArgb().ToString());

            GraphicsConversion.GeometryConverter.AppendPointElement(element, Position);
        }

        /// <summary>
        /// Position is not copied, so the clone starts unplaced. Redraw handlers are not carried
        /// over either.
        /// </summary>
        public ISVGObject Clone()
        {
            CircleObject newItem = new CircleObject();
            newItem.Width = Width;
            newItem.Height = Height;
            newItem.SetBorderColor(GetBorderColor());
            newItem.BorderWidth = BorderWidth;
            newItem.SetFillColor(GetFillColor());
            newItem.ObjectLayer = ObjectLayer;
            return newItem;
        }
        public Color GetColor()
        {
            return GetBorderColor();
        }
        /// <summary>
        /// Values are cast to short and byte without checks, so out-of-range sizes, coordinates or
        /// layers above 255 wrap when written.
        /// </summary>
        public void Save(BinaryWriter fstream)
        {
            fstream.Write((short)Width);
            fstream.Write((short)BorderWidth);
            fstream.Write((short)Height);
            fstream.Write((byte)ObjectLayer);
            fstream.Write(GetBorderColor().ToArgb());
            fstream.Write(GetFillColor().ToArgb());
            fstream.Write((short)Position.X);
            fstream.Write((short)Position.Y);
        }
        #endregion
    }
}
