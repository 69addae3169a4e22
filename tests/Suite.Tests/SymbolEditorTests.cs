using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Xml;
using Xunit;
using ZenveNo.SymbolEditor.Data;
using ZenveNo.SymbolEditor.SVGobjects;

namespace Suite.Tests
{
    public class SymbolEditorTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        // A symbol list with one symbol of each shape kind (polygon, ellipse, line) and line settings.
        private static SymbolList ListWithShapes(out string key)
        {
            key = "01102101";
            SymbolList list = new SymbolList("Test", Path.GetTempPath());
            IASymbol symbol = list.GetSymbol(key);
            symbol.LineColor = Color.FromArgb(255, 10, 20, 30);
            typeof(IASymbol).GetProperty("SymbolLineType", Any).SetValue(symbol, ZenveNo.AudiogramSuiteAndModuleInterface.ParaLineType.BigDash);
            List<ISVGObject> shapes = Shapes(symbol);

            ISVGObject polygon = New("Polygons.PolygonObject");
            List<Point> points = (List<Point>)polygon.GetType().GetField("points").GetValue(polygon);
            points.AddRange(new[] { new Point(100, 100), new Point(500, 100), new Point(300, 500) });
            shapes.Add(polygon);

            ISVGObject circle = New("CircleSymbols.CircleObject");
            circle.GetType().GetField("Position").SetValue(circle, new Point(300, 300));
            shapes.Add(circle);

            ISVGObject line = New("SymbolEditor.LineObjects.SvgLine");
            ((List<Point>)line.GetType().GetField("Points").GetValue(line)).AddRange(new[] { new Point(20, 20), new Point(580, 580) });
            shapes.Add(line);
            return list;
        }

        private static ISVGObject New(string typeName)
        {
            Type type = typeof(IASymbol).Assembly.GetType(typeName);
            return (ISVGObject)type.GetConstructor(Any, null, Type.EmptyTypes, null).Invoke(null);
        }

        private static List<ISVGObject> Shapes(IASymbol symbol)
        {
            return (List<ISVGObject>)typeof(IASymbol).GetProperty("SVGObjects", Any).GetValue(symbol);
        }

        private static void AssertSameSymbol(IASymbol expected, IASymbol actual)
        {
            Assert.Equal(expected.SymbolKey, actual.SymbolKey);
            Assert.Equal(expected.LineColor.ToArgb(), actual.LineColor.ToArgb());
            Assert.Equal(expected.LineType, actual.LineType);
            List<ISVGObject> a = Shapes(expected), b = Shapes(actual);
            Assert.Equal(a.Count, b.Count);
            for (int i = 0; i < a.Count; i++)
            {
                Assert.Equal(a[i].GetType(), b[i].GetType());
                Assert.Equal(a[i].GetPointList(), b[i].GetPointList());
            }
        }

        // The binary list (the layout Save writes and Load reads: count, then each symbol with a
        // tag byte per shape) gives back every shape of the symbol.
        [Fact]
        public void SymbolListBinaryRoundTripKeepsEveryShape()
        {
            string key;
            SymbolList list = ListWithShapes(out key);

            using (Stream stream = list.GetAsStream())
            {
                Assert.Equal(1, new BinaryReader(stream).ReadInt32());
                IASymbol read = (IASymbol)typeof(IASymbol).GetConstructor(Any, null, new[] { typeof(Stream) }, null).Invoke(new object[] { stream });
                AssertSameSymbol(list.GetSymbol(key), read);
                Assert.Equal(stream.Length, stream.Position);
            }
        }

        // A polygon of 300 points (more than its one-byte count holds) is saved with its first 255,
        // so the shapes after it in the binary list still read back whole.
        [Fact]
        public void PolygonOfMoreThan255PointsKeepsTheBinaryListReadable()
        {
            string key;
            SymbolList list = ListWithShapes(out key);
            List<Point> points = Shapes(list.GetSymbol(key))[0].GetPointList();
            for (int i = points.Count; i < 300; i++)
            {
                points.Add(new Point(i, i));
            }

            using (Stream stream = list.GetAsStream())
            {
                Assert.Equal(1, new BinaryReader(stream).ReadInt32());
                IASymbol read = (IASymbol)typeof(IASymbol).GetConstructor(Any, null, new[] { typeof(Stream) }, null).Invoke(new object[] { stream });
                List<ISVGObject> shapes = Shapes(read);
                Assert.Equal(3, shapes.Count);
                Assert.Equal(points.GetRange(0, 255), shapes[0].GetPointList());
                Assert.Equal(Shapes(list.GetSymbol(key))[2].GetPointList(), shapes[2].GetPointList());
                Assert.Equal(stream.Length, stream.Position);
            }
        }

        // A line of 300 points, the last shape, is likewise saved with its first 255 and read to
        // the end of the list.
        [Fact]
        public void LineOfMoreThan255PointsKeepsTheBinaryListReadable()
        {
            string key;
            SymbolList list = ListWithShapes(out key);
            List<Point> points = Shapes(list.GetSymbol(key))[2].GetPointList();
            for (int i = points.Count; i < 300; i++)
            {
                points.Add(new Point(i, i));
            }

            using (Stream stream = list.GetAsStream())
            {
                new BinaryReader(stream).ReadInt32();
                IASymbol read = (IASymbol)typeof(IASymbol).GetConstructor(Any, null, new[] { typeof(Stream) }, null).Invoke(new object[] { stream });
                Assert.Equal(points.GetRange(0, 255), Shapes(read)[2].GetPointList());
                Assert.Equal(stream.Length, stream.Position);
            }
        }

        // Saves a symbol into a "SymbolList" element of the document and reads it back as LoadXml does.
        static IASymbol SaveAndReadBack(IASymbol symbol, XmlDocument document)
        {
            document.AppendChild(document.CreateElement("SymbolList"));
            typeof(IASymbol).GetMethod("Save", Any, null, new[] { typeof(XmlElement) }, null).Invoke(symbol, new object[] { document.DocumentElement });
            return (IASymbol)typeof(IASymbol).GetConstructor(Any, null, new[] { typeof(XmlNode) }, null).Invoke(new object[] { document.DocumentElement.ChildNodes[0] });
        }

        // The XML form (a "Symbol" element per symbol, read back as LoadXml does) gives back every
        // shape too.
        [Fact]
        public void SymbolXmlRoundTripKeepsEveryShape()
        {
            string key;
            SymbolList list = ListWithShapes(out key);
            XmlDocument document = new XmlDocument();
            IASymbol read = SaveAndReadBack(list.GetSymbol(key), document);

            Assert.Equal(1, document.DocumentElement.ChildNodes.Count);
            AssertSameSymbol(list.GetSymbol(key), read);
        }

        // The list's own file: Save writes it under the list's folder and name, and a new list of
        // that name and folder loads the same symbols back from it (the editor's save, restart).
        [Fact]
        public void SymbolListSavedToItsFileLoadsBack()
        {
            string key;
            SymbolList list = ListWithShapes(out key);
            list.Name = "SymbolEditorTests_" + Guid.NewGuid().ToString("N");
            try
            {
                list.Save();
                SymbolList read = new SymbolList(list.Name, Path.GetTempPath());
                read.Load();

                Assert.Single(read.symbols);
                AssertSameSymbol(list.GetSymbol(key), read.GetSymbol(key));
            }
            finally
            {
                File.Delete(Path.GetTempPath() + list.Name);
            }
        }

        // The editor's preview of a symbol with shapes, at size 15 (GetBitmap: WPF, here GDI+ as WPF
        // cannot be loaded).
        [Fact]
        public void PreviewOfASymbolWithShapesIsDrawnAtSize15()
        {
            string key;
            SymbolList list = ListWithShapes(out key);

            using (Bitmap preview = list.GetSymbol(key).GetBitmap(15))
            {
                Assert.Equal(new Size(15, 15), preview.Size);
                Assert.NotEqual(0, preview.GetPixel(7, 7).A);
            }
        }

        // An absent key is not an error: a blank symbol is made for it and kept in the list.
        [Fact]
        public void GetSymbolOfAnAbsentKeyKeepsABlankSymbol()
        {
            SymbolList list = new SymbolList("Test", Path.GetTempPath());

            IASymbol symbol = list.GetSymbol("00000000");

            Assert.Same(symbol, list.symbols["00000000"]);
            Assert.Empty(Shapes(symbol));
        }

        // The export draws each symbol at size 50 (GetImage: WPF, here GDI+ as WPF cannot be
        // loaded) and saves it as a PNG file: the shapes are scaled from the 600 grid, a symbol
        // without shapes gives the missing-symbol image.
        [Fact]
        public void ExportImageIsAPngOfTheSymbolAtSize50()
        {
            string key;
            SymbolList list = ListWithShapes(out key);
            string folder = Path.Combine(Path.GetTempPath(), "SymbolEditorTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                string drawn = Path.Combine(folder, "drawn.png");
                string blank = Path.Combine(folder, "blank.png");
                list.GetSymbol(key).GetImage(50).Save(drawn);
                list.GetSymbol("00000000").GetImage(50).Save(blank);

                foreach (string file in new[] { drawn, blank })
                {
                    byte[] head = new byte[8];
                    using (FileStream stream = File.OpenRead(file))
                    {
                        stream.Read(head, 0, 8);
                    }
                    Assert.Equal(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }, head);
                }
                using (Bitmap image = new Bitmap(drawn))
                {
                    Assert.Equal(new Size(50, 50), image.Size);
                    // The line from (20,20) to (580,580) on the 600 grid passes (25,25) at size 50.
                    Assert.NotEqual(0, image.GetPixel(25, 25).A);
                    Assert.Equal(0, image.GetPixel(45, 5).A);
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        // An ellipse and a polygon with the default transparent fill, read back from the list's XML,
        // stay hollow when the editor greys them out (draws them in one colour).
        [Fact]
        public void HollowShapesReadBackStayHollowWhenDrawnInOneColour()
        {
            string key;
            SymbolList list = ListWithShapes(out key);
            IASymbol read = SaveAndReadBack(list.GetSymbol(key), new XmlDocument());

            foreach (ISVGObject shape in Shapes(read))
            {
                if (shape.SVGType() == "SVGLine")
                {
                    continue;
                }
                using (Bitmap canvas = new Bitmap(600, 600))
                using (Graphics g = Graphics.FromImage(canvas))
                {
                    g.Clear(Color.White);
                    shape.DrawObject(g, Color.LightGray);
                    // (300,300) is inside both the triangle and the ellipse, away from their outlines.
                    Assert.Equal(Color.White.ToArgb(), canvas.GetPixel(300, 300).ToArgb());
                }
            }
        }
    }
}
