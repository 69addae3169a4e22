/*
 * Represents one audiogram symbol: eight parameter values that identify it, line colour, type and
 * thickness, and an ordered list of shapes. A symbol is read from and written to either a compact
 * binary stream or an XML element, and both formats carry the same fields, so each reader must
 * keep the field order of its matching writer. Images come from SymbolExporter, and if its
 * assemblies cannot load, each shape is drawn with GDI+ instead. A symbol with no shapes gives the
 * exporter's error image or bitmap. The editor works on the live shape list through GetImage and
 * SetImage.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using System.Xml;
using ZenveNo.SymbolEditor.SVGobjects;
using ZenveNo.XmlTools;
using CircleSymbols;
using SymbolEditor.LineObjects;
using Polygons;
using SymbolRendering;

namespace ZenveNo.SymbolEditor.Data
{
    public class IASymbol
    {
        internal static Color outputBGcolor = Color.Transparent;
        internal static int DefaultScale = 1;

        /// <summary>
        /// These numbers are the tag bytes that come before each shape in the binary stream.
        /// Changing one would make stored symbols load as the wrong shape or be skipped.
        /// </summary>
        private enum SVGTypes
        {
            circle = 1,
            line = 2,
            rectanlge = 3
        }

        /// <summary>
        /// Shapes are kept in drawing order. GDI+ drawing paints them first to last, so later
        /// shapes cover earlier ones.
        /// </summary>
        private List<ISVGObject> _svgObjects;

        private string _name;
        private string _fileName;

        private int _number;
        private ParaType _type;
        private ParaWeber _weber;
        private ParaTrans _trans;
        private ParaLevel _level;
        private ParaSide _side;
        private ParaMasked _masked;
        private ParaHeard _heard;
        private ParaAided _aided;

        private Color _lineColor;
        private ParaLineType _lineType;
        private ParaLineThicknes _lineThicknes;

        /// <summary>
        /// Raised by a shape when it has changed and the canvas must be drawn again.
        /// </summary>
        public delegate void SVGEvent();

        /// <summary>
        /// Names of the XML element and attributes a line is stored under.
        /// </summary>
        internal const string SVGType_Line = "SVGLine";
        internal const string SVGParameter_Line = SVGType_Line;
        internal const string SVGParameter_PenSize = "PenSize";
        internal const string SVGParameter_PenColor = "PenColor";
        internal const string SVGParameter_Layer = "Layer";

        /// <summary>
        /// Border colour of the next new shape; the editor sets it to the last colour chosen.
        /// Transparent means no colour has been chosen yet, and the shapes then start black.
        /// </summary>
        internal static Color DefaultColor = Color.Transparent;

        #region Class properties
        internal string Name
        {
            set { _name = value; }
            get { return _name; }
        }
        internal string FileName
        {
            set { _fileName = value; }
            get { return _fileName; }
        }
        internal List<ISVGObject> SVGObjects
        {
            set { _svgObjects = value; }
            get { return _svgObjects; }
        }
        internal int Number
        {
            set { _number = value; }
            get { return _number; }
        }
        internal ParaType Type
        {
            set { _type = value; }
            get { return _type; }
        }
        internal ParaWeber Weber
        {
            set { _weber = value; }
            get { return _weber; }
        }
        internal ParaTrans Trans
        {
            set { _trans = value; }
            get { return _trans; }
        }
        internal ParaLevel Level
        {
            set { _level = value; }
            get { return _level; }
        }
        internal ParaSide Side
        {
            set { _side = value; }
            get { return _side; }
        }
        internal ParaMasked Masked
        {
            set { _masked = value; }
            get { return _masked; }
        }
        internal ParaHeard Heard
        {
            set { _heard = value; }
            get { return _heard; }
        }
        internal ParaAided Aided
        {
            set { _aided = value; }
            get { return _aided; }
        }

        public Color LineColor
        {
            set { _lineColor = value; }
            get { return _lineColor; }
        }
        internal ParaLineType SymbolLineType
        {
            set { _lineType = value; }
            get { return _lineType; }
        }
        internal ParaLineThicknes LineThicknes
        {
            set { _lineThicknes = value; }
            get { return _lineThicknes; }
        }

        /// <summary>
        /// Joins the eight parameter values as decimal digits in this fixed order: Type, Weber,
        /// Trans, Level, Side, Masked, Aided, Heard. Aided comes before Heard here, in the setter,
        /// and in the binary layout.
        /// </summary>
        public string SymbolKey
        {
            get
            {
                return ((int)Type)
                       + "" + (int)Weber
                       + "" + (int)Trans
                       + "" + (int)Level
                       + "" + (int)Side
                       + "" + (int)Masked
                       + "" + (int)Aided
                       + "" + (int)Heard;
            }
            // Reads the first eight characters, one digit per parameter, in the same order as the
            // getter. For example, "12003100" sets Type 1, Weber 2, Trans 0, Level 0, Side 3,
            // Masked 1, Aided 0, Heard 0. A character that is not a digit makes Convert.ToInt32
            // throw. A string shorter than eight characters throws an IndexOutOfRangeException
            // partway through, after some parameters have already been set.
            set
            {
                Type = (ParaType)Convert.ToInt32(value.ToString()[0].ToString());
                Weber = (ParaWeber)Convert.ToInt32(value.ToString()[1].ToString());
                Trans = (ParaTrans)Convert.ToInt32(value.ToString()[2].ToString());
                Level = (ParaLevel)Convert.ToInt32(value.ToString()[3].ToString());
                Side = (ParaSide)Convert.ToInt32(value.ToString()[4].ToString());
                Masked = (ParaMasked)Convert.ToInt32(value.ToString()[5].ToString());
                Aided = (ParaAided)Convert.ToInt32(value.ToString()[6].ToString());
                Heard = (ParaHeard)Convert.ToInt32(value.ToString()[7].ToString());
            }
        }
        #endregion Class properties

        #region Constructors
        /// <summary>
        /// Creates an empty symbol. Every parameter keeps its enum default, and LineColor is the
        /// default Color until it is set.
        /// </summary>
        internal IASymbol()
        {
            _svgObjects = new List<ISVGObject>();
            _svgObjects = new List<ISVGObject>();
        }
        /// <summary>
        /// Reads the layout that Save(Stream) writes: eight parameter bytes, then an Int32 ARGB
        /// colour, then a line type byte and a thickness byte. After these comes a shape count
        /// byte, and then a tag byte plus each shape's own data for every shape. The reader is not
        /// disposed here, so the caller's stream stays open.
        /// </summary>
        internal IASymbol(Stream data)
        {
            _svgObjects = new List<ISVGObject>();
            BinaryReader b = new BinaryReader(data);
            Type = (ParaType)b.ReadByte();
            Weber = (ParaWeber)b.ReadByte();
            Trans = (ParaTrans)b.ReadByte();
            Level = (ParaLevel)b.ReadByte();
            Side = (ParaSide)b.ReadByte();
            Masked = (ParaMasked)b.ReadByte();
            Aided = (ParaAided)b.ReadByte();
            Heard = (ParaHeard)b.ReadByte();
            LineColor = Color.FromArgb(b.ReadInt32());
            SymbolLineType = (ParaLineType)b.ReadByte();
            LineThicknes = (ParaLineThicknes)b.ReadByte();
            // The count is a single byte, so it can be 0 to 255. With 0 the symbol loads with no
            // shapes.
            int count = b.ReadByte();
            for (int i = 0; i < count; i++)
            {
                // Each shape constructor reads its own fields from the same reader. That leaves
                // the stream positioned at the next shape's tag byte.
                switch ((SVGTypes)b.ReadByte())
                {
                    case SVGTypes.circle:
                        _svgObjects.Add(new CircleObject(b));
                        break;
                    case SVGTypes.line:
                        _svgObjects.Add(new SvgLine(b));
                        break;
                    case SVGTypes.rectanlge:
                        _svgObjects.Add(new PolygonObject(b));
                        break;
                }
            }
        }
        /// <summary>
        /// Loads the attributes and child elements that Save(XmlElement) writes under a "Symbol"
        /// element. A null node, or a node with no attribute collection, returns early and leaves
        /// the symbol with an empty shape list and default parameters.
        /// </summary>
        internal IASymbol(XmlNode parent)
        {
            _svgObjects = new List<ISVGObject>();
            if (parent == null || parent.Attributes == null) return;
            _svgObjects = new List<ISVGObject>();
            XmlAttributeCollection att = parent.Attributes;
            // The key, LineColor, LineType and LineThicknes attributes must all be present. A
            // missing one returns null from the indexer, so reading its Value throws.
            SymbolKey = att["key"].Value;
            LineColor = Color.FromArgb(Convert.ToInt32(att["LineColor"].Value));
            SymbolLineType = (ParaLineType)Convert.ToInt32(att["LineType"].Value);
            LineThicknes = (ParaLineThicknes)Convert.ToInt32(att["LineThicknes"].Value);
            XmlNodeList nodes = parent.ChildNodes;
            for (int i1 = 0; i1 < nodes.Count; i1++)
            {
                // Child elements are matched by the same names the shapes report from SVGType()
                // when saved. Elements with any other name are ignored, and shapes keep their
                // document order.
                switch (nodes[i1].Name)
                {
                    case "SVGCircle":
                        CircleObject circle = new CircleObject();
                        circle.LoadFromXmlNode(nodes[i1]);
                        _svgObjects.Add(circle);
                        break;
                    case "SVGLine":
                        SvgLine line = new SvgLine();
                        line.LoadFromXmlNode(nodes[i1]);
                        _svgObjects.Add(line);
                        break;
                    case "SVGRectanlge":
                        PolygonObject rect = new PolygonObject();
                        rect.LoadFromXmlNode(nodes[i1]);
                        _svgObjects.Add(rect);
                        break;
                }
            }
        }
        #endregion Constructors

        #region Public methods
        /// <summary>
        /// Each GetImage overload passes its exporter call to Render, which runs it or falls back
        /// to GDI+. The color and dpi overloads lose their override in that fallback.
        /// </summary>
        public Image GetImage(int sizeValue)
        {
            if (!_svgObjects.Any()) return SymbolExporter.CreateErrorImage(sizeValue);
            return Render(() => SymbolExporter.RenderSymbolImage(sizeValue, this), sizeValue);
        }
        public Image GetImage(int sizeValue, Color overrideColor)
        {
            if (!_svgObjects.Any()) return SymbolExporter.CreateErrorImage(sizeValue);
            return Render(() => SymbolExporter.RenderSymbolImageWithColor(sizeValue, this, overrideColor), sizeValue);
        }
        public Image GetImage(int sizeValue, int dpi)
        {
            if (!_svgObjects.Any()) return SymbolExporter.CreateErrorImage(sizeValue);
            return Render(() => SymbolExporter.RenderSymbolImageWithDpi(sizeValue, this, dpi), sizeValue);
        }
        public Image GetImage(int sizeValue, Color overrideColor, int dpi)
        {
            if (!_svgObjects.Any()) return SymbolExporter.CreateErrorImage(sizeValue);
            return Render(() => SymbolExporter.RenderSymbolImageWithColorAndDpi(sizeValue, this, overrideColor, dpi), sizeValue);
        }

        /// <summary>
        /// Draws straight into a new size by size bitmap, with no WPF. Each shape is given the
        /// target size and scales itself to it. The background is left as the new bitmap's initial
        /// fill.
        /// </summary>
        public Bitmap GetDeviceBitmap(int size)
        {
            if (!_svgObjects.Any()) return SymbolExporter.CreateErrorBitmap(size);
            Bitmap b = new Bitmap(size, size);
            using (Graphics g = Graphics.FromImage(b))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                foreach (ISVGObject t in SVGObjects)
                {
                    t.DrawObject(g, size);
                }
                g.Save();
            }
            return b;
        }

        /// <summary>
        /// A size of 0 returns a 1 by 1 bitmap without rendering anything. That check runs only
        /// after the empty-shape check, so a symbol with no shapes still gets the exporter's error
        /// bitmap at size 0. Any other size copies the rendered image into a new Bitmap.
        /// </summary>
        public Bitmap GetBitmap(int size)
        {
            if (!_svgObjects.Any()) return SymbolExporter.CreateErrorBitmap(size);
            return size == 0 ? new Bitmap(1, 1) : GetBitmap(GetImage(size));
        }
        public Bitmap GetBitmap(int size, Color overrideColor)
        {
            if (!_svgObjects.Any()) return SymbolExporter.CreateErrorBitmap(size);
            return size == 0 ? new Bitmap(1, 1) : GetBitmap(GetImage(size, overrideColor));
        }
        public Bitmap GetBitmap(int size, int dpi)
        {
            if (!_svgObjects.Any()) return SymbolExporter.CreateErrorBitmap(size);
            return size == 0 ? new Bitmap(1, 1) : GetBitmap(GetImage(size, dpi));
        }
        public Bitmap GetBitmap(int size, Color overrideColor, int dpi)
        {
            if (!_svgObjects.Any()) return SymbolExporter.CreateErrorBitmap(size);
            return size == 0 ? new Bitmap(1, 1) : GetBitmap(GetImage(size, overrideColor, dpi));
        }

        /// <summary>
        /// Converts the stored line type to the LineTypes the rendering code uses: Singel becomes
        /// Solid, SmallDash becomes Dotted, and BigDash becomes Dashed. Any other value throws, so
        /// a new ParaLineType member also needs a case here.
        /// </summary>
        public LineTypes LineType
        {
            get
            {
                switch (SymbolLineType)
                {
                    case ParaLineType.None:
                        return LineTypes.None;
                    case ParaLineType.Singel:
                        return LineTypes.Solid;
                    case ParaLineType.SmallDash:
                        return LineTypes.Dotted;
                    case ParaLineType.BigDash:
                        return LineTypes.Dashed;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Gives the pen width in pixels for the stored thickness. Unlike LineType, an unknown
        /// value does not throw and falls back to 1.
        /// </summary>
        public int LineThickness
        {
            get
            {
                switch (LineThicknes)
                {
                    case ParaLineThicknes.One:
                        return 1;
                    case ParaLineThicknes.Two:
                        return 2;
                    case ParaLineThicknes.Three:
                        return 3;
                    default:
                        return 1;
                }
            }
        }
        #endregion Public methods

        #region Parameters
        /// <summary>
        /// These overloads let one call name SetParameter(x) for any parameter type. The compiler
        /// chooses the field from the argument's enum type.
        /// </summary>
        internal void SetParameter(ParaType value) { Type = value; }
        internal void SetParameter(ParaWeber value) { Weber = value; }
        internal void SetParameter(ParaTrans value) { Trans = value; }
        internal void SetParameter(ParaLevel value) { Level = value; }
        internal void SetParameter(ParaSide value) { Side = value; }
        internal void SetParameter(ParaMasked value) { Masked = value; }
        internal void SetParameter(ParaHeard value) { Heard = value; }
        internal void SetParameter(ParaAided value) { Aided = value; }
        internal void SetParameter(ParaLineType value) { SymbolLineType = value; }
        internal void SetParameter(ParaLineThicknes value) { LineThicknes = value; }

        /// <summary>
        /// This getter is named GetParameter, while the others are named by their type. They cannot
        /// all share one name, because C# cannot overload on return type alone.
        /// </summary>
        internal ParaType GetParameter() { return Type; }
        internal ParaWeber GetParaWeber() { return Weber; }
        internal ParaTrans GetParaTrans() { return Trans; }
        internal ParaLevel GetParaLevel() { return Level; }
        internal ParaSide GetParaSide() { return Side; }
        internal ParaMasked GetParaMasked() { return Masked; }
        internal ParaHeard GetParaHeard() { return Heard; }
        internal ParaAided GetParaAided() { return Aided; }
        internal ParaLineType GetParaLineType() { return SymbolLineType; }
        internal ParaLineThicknes GetParaLineThicknes() { return LineThicknes; }

        /// <summary>
        /// The shapes of the symbol: the editor takes the live list and hands it back.
        /// </summary>
        internal List<ISVGObject> GetImage()
        {
            return _svgObjects;
        }
        /// <summary>
        /// Stores the reference the caller passes, so later changes to that list show up in this
        /// symbol. Passing null makes the next GetImage(size) or GetBitmap call throw when it
        /// checks for shapes.
        /// </summary>
        internal void SetImage(List<ISVGObject> svgObjects)
        {
            _svgObjects = svgObjects;
        }
        #endregion Parameters

        #region Save Methods
        /// <summary>
        /// Writes the binary layout that the Stream constructor reads back. The shape count is cast
        /// to a byte, so the format holds at most 255 shapes. The writer is flushed but not
        /// disposed, which leaves the stream open for further symbols.
        /// </summary>
        internal void Save(Stream e)
        {
            BinaryWriter b = new BinaryWriter(e);
            b.Write((byte)Type);
            b.Write((byte)Weber);
            b.Write((byte)Trans);
            b.Write((byte)Level);
            b.Write((byte)Side);
            b.Write((byte)Masked);
            b.Write((byte)Aided);
            b.Write((byte)Heard);
            b.Write(LineColor.ToArgb());
            b.Write((byte)SymbolLineType);
            b.Write((byte)LineThicknes);
            b.Write((byte)_svgObjects.Count);
            foreach (ISVGObject t in _svgObjects)
            {
                // The tag byte comes from the name the shape reports. It must match one of the
                // names handled in the Stream constructor's switch, or the shape cannot be read
                // back.
                switch (t.SVGType())
                {
                    case "SVGRectanlge":
                        b.Write((byte)SVGTypes.rectanlge);
                        break;
                    case "SVGLine":
                        b.Write((byte)SVGTypes.line);
                        break;
                    case "SVGCircle":
                        b.Write((byte)SVGTypes.circle);
                        break;
                }
                t.Save(b);
            }
            b.Flush();
        }

        /// <summary>
        /// Adds a "Symbol" child under the given element. Its attributes hold the key, the ARGB
        /// colour as a signed integer, and the line settings as integers, and every shape then
        /// appends its own child element.
        /// </summary>
        internal void Save(XmlElement xmlElement)
        {
            XmlElement e = XmlHelper.AddElement(xmlElement, "Symbol");
            e.SetAttribute("key", SymbolKey);
            e.SetAttribute("LineColor", LineColor.ToArgb().ToString());
            e.SetAttribute("LineThicknes", ((int)LineThicknes).ToString());
            e.SetAttribute("LineType", ((int)SymbolLineType).ToString());
            for (int i = 0; i < _svgObjects.Count; i++)
            {
                _svgObjects[i].ToXML(e);
            }
        }
        #endregion Save Methods

        #region Private methods
        /// <summary>
        /// The exporter draws through WPF. Where its assemblies cannot be loaded (Mono has no
        /// PresentationFramework), the exporter method fails as it is compiled on its first call,
        /// and the symbol is drawn with GDI+ as GetDeviceBitmap does, without colour override or dpi,
        /// at the exporter's 96 dpi (libgdiplus leaves a new bitmap at 0, which GetBitmap rejects).
        /// </summary>
        private Image Render(Func<Image> wpfRender, int size)
        {
            // The catches cover only assembly and type loading failures. Any other exception
            // thrown by the exporter still reaches the caller.
            try { return wpfRender(); }
            catch (TypeLoadException) { }
            catch (FileNotFoundException) { }
            // This fallback bitmap is drawn at the requested size, the same as the exporter's
            // output, so callers get the expected dimensions either way.
            Bitmap b = GetDeviceBitmap(size);
            b.SetResolution(96, 96);
            return b;
        }

        /// <summary>
        /// Copies the image at its own pixel size and then carries over its resolution. Without
        /// that step the new Bitmap would keep the default resolution, and dpi requests would be
        /// lost.
        /// </summary>
        private static Bitmap GetBitmap(Image i)
        {
            Bitmap b = (new Bitmap(i, i.Size));
            b.SetResolution(i.HorizontalResolution, i.VerticalResolution);
            return b;
        }
        #endregion Private methods
    }
}
