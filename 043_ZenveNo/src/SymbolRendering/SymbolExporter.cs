/*
 * Renders symbols, or plain lists of circle, polygon and line objects, into WPF canvases and then
 * into System.Drawing images or PNG files. Every public entry point builds a 600 by 600 canvas
 * that either keeps each object's own colors or paints everything in one supplied color. Image
 * paths then pass the canvas to RenderToImage or RenderToImageWithDpi. Those lay the canvas out
 * and draw it scaled into a RenderTargetBitmap through RenderCanvasBitmap. They write a PNG when a
 * file name is given and round-trip a PNG through memory to return a separate Bitmap.
 * CreateErrorImage supplies a placeholder picture built from a resource.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using ZenveNo.SymbolEditor.Data;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows;
using ZenveNo.SymbolEditor.SVGobjects;
using System.Windows.Shapes;
using System.Windows.Media;
using Polygons;
using SymbolEditor.LineObjects;
using CircleSymbols;
using GraphicsConversion;
using ZenveNo.SymbolEditor.Models;
using ZenveNo.SymbolEditor.Helpers;
using ZenveNo.SymbolEditor.Properties;
using Color = System.Drawing.Color;
using Image = System.Drawing.Image;

namespace SymbolRendering
{
    class SymbolExporter
    {
        /// <summary>
        /// Returns the same Bitmap that CreateErrorBitmap builds, typed as Image.
        /// </summary>
        public static Image CreateErrorImage(int size)
        {
            return CreateErrorBitmap(size);
        }

        /// <summary>
        /// Stretches the errorSymbolMissing resource onto a size by size square with high-quality
        /// interpolation, and the caller owns and must dispose the returned bitmap.
        /// </summary>
        public static Bitmap CreateErrorBitmap(int size)
        {
            Bitmap bitmap = new Bitmap(size, size);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.DrawImage(Resources.errorSymbolMissing, 0, 0, bitmap.Width, bitmap.Height);
            }
            return bitmap;
        }

        /// <summary>
        /// The canvas stays in the fixed 600-unit space of the object data, and pixel scaling to
        /// size is applied only when rendering to an image.
        /// </summary>
        public static Canvas RenderSymbolCanvas(int size, IASymbol symbol)
        {
            return BuildSymbolCanvas(symbol);
        }

        public static Canvas RenderSymbolCanvasWithColor(int size, IASymbol symbol, Color color)
        {
            return BuildSymbolCanvasWithColor(symbol, color);
        }

        /// <summary>
        /// An empty file name tells RenderToImage to skip writing a file and only return the image.
        /// </summary>
        public static Image RenderSymbolImage(int size, IASymbol symbol)
        {
            return RenderToImage("", BuildSymbolCanvas(symbol), size);
        }

        public static Image RenderSymbolImageWithColor(int size, IASymbol symbol, Color color)
        {
            return RenderToImage("", BuildSymbolCanvasWithColor(symbol, color), size);
        }

        public static Image RenderSymbolImageWithDpi(int size, IASymbol symbol, int dpi)
        {
            return RenderToImageWithDpi("", BuildSymbolCanvas(symbol), size, dpi);
        }

        public static Image RenderSymbolImageWithColorAndDpi(int size, IASymbol symbol, Color color, int dpi)
        {
            return RenderToImageWithDpi("", BuildSymbolCanvasWithColor(symbol, color), size, dpi);
        }

        /// <summary>
        /// RenderToImage writes the PNG to fileName and creates or overwrites the file.
        /// </summary>
        public static void SaveSymbolImage(int size, IASymbol symbol, String fileName)
        {
            RenderToImage(fileName, BuildSymbolCanvas(symbol), size);
        }

        internal static void SaveSymbolImageWithColor(int size, IASymbol symbol, Color color, String fileName)
        {
            RenderToImage(fileName, BuildSymbolCanvasWithColor(symbol, color), size);
        }

        /// <summary>
        /// These list-based variants take ISVGObject lists directly and use the same canvas
        /// builders as the symbol-based ones.
        /// </summary>
        internal static Canvas RenderObjectsCanvas(int size, List<ISVGObject> svgObjects)
        {
            return BuildCanvas(svgObjects);
        }

        internal static Canvas RenderObjectsCanvasWithColor(int size, List<ISVGObject> svgObjects, Color color)
        {
            return BuildCanvasWithColor(svgObjects, color);
        }

        internal static Image RenderObjectsImage(Int32 size, List<ISVGObject> svgObjects)
        {
            return RenderToImage("", BuildCanvas(svgObjects), size);
        }

        internal static Image RenderObjectsImageWithColor(Int32 size, List<ISVGObject> svgObjects, Color color)
        {
            return RenderToImage("", BuildCanvasWithColor(svgObjects, color), size);
        }

        internal static void SaveObjectsImage(int size, List<ISVGObject> svgObjects, string fileName)
        {
            RenderToImage(fileName, BuildCanvas(svgObjects), size);
        }

        internal static void SaveObjectsImageWithColor(int size, List<ISVGObject> svgObjects, Color color, string fileName)
        {
            RenderToImage(fileName, BuildCanvasWithColor(svgObjects, color), size);
        }

        private static Canvas BuildSymbolCanvas(IASymbol symbol)
        {
            return BuildCanvas(symbol.SVGObjects);
        }

        /// <summary>
        /// Objects are matched by exact runtime type, so subclasses of CircleObject, PolygonObject
        /// or SvgLine and any other ISVGObject are skipped. Children are added in list order, so
        /// later objects draw over earlier ones.
        /// </summary>
        private static Canvas BuildCanvas(IEnumerable<ISVGObject> objectList)
        {
            Canvas canvas = new Canvas();
            // The 600 by 600 size is the coordinate space of the object data and the divisor used
            // for the scale in the render methods.
            canvas.Height = 600;
            canvas.Width = 600;
            // The bounds polygon is added first so it sits beneath every shape; see
            // CreateBoundsPolygon.
            canvas.Children.Add(CreateBoundsPolygon());

            foreach (var svgObject in objectList)
            {
                if(typeof(CircleObject) == svgObject.GetType())
                {
                    AddCircle(svgObject, canvas);
                }

                if(typeof(PolygonObject) == svgObject.GetType())
                {
                    AddPolygon(svgObject, canvas);
                }

                if(typeof(SvgLine) == svgObject.GetType())
                {
                    AddLine(svgObject, canvas);
                }
            }
            return canvas;
        }

        /// <summary>
        /// This works like BuildCanvasWithColor over symbol.SVGObjects: one brush built from the
        /// given ARGB color is shared by every shape for both stroke and fill.
        /// </summary>
        private static Canvas BuildSymbolCanvasWithColor(IASymbol symbol, Color color)
        {
            var objectList = symbol.SVGObjects;

            SolidColorBrush brush = new SolidColorBrush();
            brush.Color = System.Windows.Media.Color.FromArgb(color.A,color.R,color.G,color.B);
            
            Canvas canvas = new Canvas();
            canvas.Height = 600;
            canvas.Width = 600;
            canvas.Children.Add(CreateBoundsPolygon());
            
            foreach (var svgObject in objectList)
            {
                if (typeof(CircleObject) == svgObject.GetType())
                {
                    AddCircleWithBrush(svgObject, canvas, brush);
                }

                if (typeof(PolygonObject) == svgObject.GetType())
                {
                    AddPolygonWithBrush(svgObject, canvas, brush);
                }

                if (typeof(SvgLine) == svgObject.GetType())
                {
                    AddLineWithBrush(svgObject, canvas, brush);
                }
            }
            return canvas;
        }

        private static Canvas BuildCanvasWithColor(IEnumerable<ISVGObject> objectList, Color color)
        {
            SolidColorBrush brush = new SolidColorBrush();
            brush.Color = System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B);

            Canvas canvas = new Canvas();
            canvas.Height = 600;
            canvas.Width = 600;
            canvas.Children.Add(CreateBoundsPolygon());

            foreach (var svgObject in objectList)
            {
                if (typeof(CircleObject) == svgObject.GetType())
                {
                    AddCircleWithBrush(svgObject, canvas, brush);
                }

                if (typeof(PolygonObject) == svgObject.GetType())
                {
                    AddPolygonWithBrush(svgObject, canvas, brush);
                }

                if (typeof(SvgLine) == svgObject.GetType())
                {
                    AddLineWithBrush(svgObject, canvas, brush);
                }
            }
            return canvas;
        }

        private static void AddLineWithBrush(object svgObject, Canvas canvas, SolidColorBrush brush)
        {
            var line = ((SvgLine)svgObject);
            Line shape = new Line();
            shape.Stroke = brush;
            // Only the first two points are drawn, and a line with fewer than two points adds
            // nothing to the canvas.
            if (line.GetPointList().Count > 1)
            {
                shape.X1 = line.GetPointList()[0].X;
                shape.X2 = line.GetPointList()[1].X;
                shape.Y1 = line.GetPointList()[0].Y;
                shape.Y2 = line.GetPointList()[1].Y;
                shape.StrokeThickness = line.BorderWidth;
                canvas.Children.Add(shape);
            }
        }

        private static void AddLine(object svgObject, Canvas canvas)
        {
            var line = ((SvgLine)svgObject);

            Line shape = new Line();
            // The stroke comes from the line's own color, converted channel by channel with its
            // alpha kept.
            SolidColorBrush stroke = new SolidColorBrush();
            stroke.Color = System.Windows.Media.Color.FromArgb(line.GetLineColor().A, line.GetLineColor().R, line.GetLineColor().G, line.GetLineColor().B);
            shape.Stroke = stroke;
            if (line.GetPointList().Count > 1)
            {
                shape.X1 = line.GetPointList()[0].X;
                shape.X2 = line.GetPointList()[1].X;
                shape.Y1 = line.GetPointList()[0].Y;
                shape.Y2 = line.GetPointList()[1].Y;
                shape.StrokeThickness = line.BorderWidth;
                canvas.Children.Add(shape);
            }
        }

        private static void AddPolygonWithBrush(object svgObject,Canvas canvas, SolidColorBrush brush)
        {
            var polygon = ((PolygonObject)svgObject);

            Polygon shape = new Polygon();
            // The object's own fill color only decides whether there is a fill at all. When
            // IsTransparent reports it as transparent, the polygon stays an outline in the given
            // color.
            if(!GraphicsConversion.GeometryConverter.IsTransparent(polygon.GetFillColor()))
            shape.Fill = brush;
            shape.Stroke = brush;
            shape.StrokeThickness = polygon.BorderWidth;

            // Points are copied in stored order, and WPF closes the polygon from the last point
            // back to the first.
            PointCollection points = new PointCollection();
            var pointList = polygon.GetPointList();
            foreach (var point in pointList)
            {
                points.Add(new System.Windows.Point(point.X, point.Y));
            }
            shape.Points = points;

            canvas.Children.Add(shape);
        }

        private static void AddPolygon(object svgObject,Canvas canvas)
        {
            var polygon = ((PolygonObject)svgObject);
            Polygon shape = new Polygon();

            // The != operator of System.Drawing.Color also compares named-color identity, so only
            // the named Transparent color skips the fill. An unnamed color with the same ARGB
            // values is still applied, and without a fill the interior stays empty.
            if (polygon.GetFillColor() != Color.Transparent)
            {
                SolidColorBrush fill = new SolidColorBrush();
                fill.Color = System.Windows.Media.Color.FromArgb(polygon.GetFillColor().A, polygon.GetFillColor().R, polygon.GetFillColor().G, polygon.GetFillColor().B);
                shape.Fill = fill;
            }

            SolidColorBrush stroke = new SolidColorBrush();
            stroke.Color = System.Windows.Media.Color.FromArgb(polygon.GetBorderColor().A, polygon.GetBorderColor().R, polygon.GetBorderColor().G, polygon.GetBorderColor().B);
            shape.Stroke = stroke;
            shape.StrokeThickness = polygon.BorderWidth;

            PointCollection points = new PointCollection();
            var pointList = polygon.GetPointList();
            foreach (var point in pointList)
            {
                points.Add(new System.Windows.Point(point.X, point.Y));
            }
            shape.Points = points;
            
            canvas.Children.Add(shape);
        }

        /// <summary>
        /// The geometry matches AddCircle, but stroke and any fill use the shared brush, and the
        /// fill is set only when IsTransparent reports the object's fill as not transparent.
        /// </summary>
        private static void AddCircleWithBrush(object svgObject, Canvas canvas, SolidColorBrush brush)
        {
            CircleObject circle = ((CircleObject)svgObject);

            Ellipse shape = new Ellipse();

            shape.Stroke = brush;
            shape.StrokeThickness = Convert.ToDouble(circle.BorderWidth);
            shape.Width = circle.Width;
            shape.Height = circle.Height;
            // Left and top are offset by half the width and height, so Position is the ellipse's
            // center: position (300, 300) with width 100 puts the left edge at 250.
            shape.SetValue(Canvas.LeftProperty, Convert.ToDouble(circle.Position.X) - Convert.ToDouble(circle.Width / 2));
            shape.SetValue(Canvas.TopProperty, Convert.ToDouble(circle.Position.Y) - Convert.ToDouble(circle.Height / 2));
            if(!GraphicsConversion.GeometryConverter.IsTransparent(circle.GetFillColor()))
            shape.Fill = brush;
            canvas.Children.Add(shape);
        }

        private static void AddCircle(object svgObject, Canvas canvas)
        {
            CircleObject circle = ((CircleObject)svgObject);

            // Both brushes are built up front, but the fill brush is assigned only when the fill
            // color is not the named Transparent color.
            SolidColorBrush fill = new SolidColorBrush();
            SolidColorBrush stroke = new SolidColorBrush();
            fill.Color = System.Windows.Media.Color.FromArgb(circle.GetFillColor().A, circle.GetFillColor().R, circle.GetFillColor().G, circle.GetFillColor().B);
            stroke.Color = System.Windows.Media.Color.FromArgb(circle.GetBorderColor().A, circle.GetBorderColor().R, circle.GetBorderColor().G, circle.GetBorderColor().B);

            Ellipse shape = new Ellipse();

            shape.Stroke = stroke;
            shape.StrokeThickness = Convert.ToDouble(circle.BorderWidth);
            shape.Width = circle.Width;
            shape.Height = circle.Height;
            shape.SetValue(Canvas.LeftProperty, Convert.ToDouble(circle.Position.X) - Convert.ToDouble(circle.Width / 2));
            shape.SetValue(Canvas.TopProperty, Convert.ToDouble(circle.Position.Y) - Convert.ToDouble(circle.Height / 2));
            if(circle.GetFillColor() != Color.Transparent)
            shape.Fill = fill;
            canvas.Children.Add(shape);
        }

        /// <summary>
        /// Lays the canvas out and renders it at 96 dpi, scaled from 600 units to size pixels. It
        /// writes a PNG to fileName unless the name is empty, and returns a Bitmap decoded from an
        /// in-memory PNG.
        /// </summary>
        private static Image RenderToImage(String fileName, Canvas canvas, Int32 size)
        {
            // For size 48 the scale is 48 / 600 = 0.08, and size 600 renders at 1:1.
            Double scale = Convert.ToDouble(size) / 600;
            canvas.Measure(new System.Windows.Size(size, size));
            canvas.Arrange(new System.Windows.Rect(new System.Windows.Size(size, size)));
            RenderTargetBitmap bitmap = RenderCanvasBitmap(canvas, scale, 96);

            // FileMode.Create truncates an existing file. A separate encoder is used for the
            // memory copy because a BitmapEncoder can be saved only once.
            if (fileName != "")
            {
                using (FileStream fileStream = new FileStream(fileName, FileMode.Create))
                {
                    PngBitmapEncoder fileEncoder = new PngBitmapEncoder();
                    fileEncoder.Frames.Add(BitmapFrame.Create(bitmap));
                    fileEncoder.Save(fileStream);
                }
            }

            // Image.FromStream needs its stream to stay open for the image's lifetime. The decoded
            // image is therefore copied into a new Bitmap, which gets the PNG's resolution and is
            // returned before the stream and the decoded image are disposed.
            using(MemoryStream memoryStream = new MemoryStream())
            {
                PngBitmapEncoder memoryEncoder = new PngBitmapEncoder();
                memoryEncoder.Frames.Add(BitmapFrame.Create(bitmap));
                memoryEncoder.Save(memoryStream);
                memoryStream.Flush();
                using (Image streamImage = Image.FromStream(memoryStream))
                {
                    Bitmap copy = new Bitmap(streamImage);
                    copy.SetResolution(streamImage.HorizontalResolution, streamImage.VerticalResolution);
                    return copy;
                }
            }
        }

        /// <summary>
        /// This follows the same pipeline as RenderToImage, but passes dpi to RenderCanvasBitmap,
        /// so both the pixel dimensions and the stored resolution follow it.
        /// </summary>
        private static Image RenderToImageWithDpi(String fileName, Canvas canvas, Int32 size, Int32 dpi)
        {
            Double scale = Convert.ToDouble(size) / 600;
            canvas.Measure(new System.Windows.Size(size, size));
            canvas.Arrange(new System.Windows.Rect(new System.Windows.Size(size, size)));
            RenderTargetBitmap bitmap = RenderCanvasBitmap(canvas, scale, dpi);

            if (fileName != "")
            {
                using (FileStream fileStream = new FileStream(fileName, FileMode.Create))
                {
                    PngBitmapEncoder fileEncoder = new PngBitmapEncoder();
                    fileEncoder.Frames.Add(BitmapFrame.Create(bitmap));
                    fileEncoder.Save(fileStream);
                }
            }

            using (MemoryStream memoryStream = new MemoryStream())
            {
                PngBitmapEncoder memoryEncoder = new PngBitmapEncoder();
                memoryEncoder.Frames.Add(BitmapFrame.Create(bitmap));
                memoryEncoder.Save(memoryStream);
                using (Image streamImage = Image.FromStream(memoryStream))
                {
                    Bitmap image = new Bitmap(streamImage);
                    image.SetResolution(streamImage.HorizontalResolution, streamImage.VerticalResolution);
                    return image;
                }
            }
        }

        /// <summary>
        /// Lays the element out at its current RenderSize, then draws it through a VisualBrush into
        /// a DrawingVisual under a ScaleTransform and renders that into a premultiplied BGRA
        /// bitmap.
        /// </summary>
        private static RenderTargetBitmap RenderCanvasBitmap(UIElement element, Double scale, int dpi)
        {
            element.Measure(new System.Windows.Size(element.RenderSize.Width, element.RenderSize.Height));
            element.Arrange(new System.Windows.Rect(new System.Windows.Size(element.RenderSize.Width, element.RenderSize.Height)));
            Double height = element.RenderSize.Height;
            Double width = element.RenderSize.Width;
            // Pixel size is render size times scale times dpi/96, truncated by the int casts: a
            // 600-unit canvas at scale 0.08 and dpi 192 gives 600 × 0.08 × 2 = 96 pixels per side.
            Double pixelHeight = height * scale * (Convert.ToDouble(dpi) / 96);
            Double pixelWidth = width * scale * (Convert.ToDouble(dpi) / 96);

            RenderTargetBitmap bitmap = new RenderTargetBitmap((int)pixelWidth, (int)pixelHeight, dpi, dpi, System.Windows.Media.PixelFormats.Pbgra32);
            // The VisualBrush paints the element into a rectangle of its full size, and the
            // transform shrinks that rectangle by scale into 96-dpi units. A higher dpi then maps
            // those units onto more pixels.
            VisualBrush visualBrush = new VisualBrush(element);
            DrawingVisual visual = new DrawingVisual();
            DrawingContext context = visual.RenderOpen();
            using (context)
            {
                context.PushTransform(new ScaleTransform(scale, scale));
                context.DrawRectangle(visualBrush, null, new Rect(new System.Windows.Point(0, 0), new System.Windows.Point(width, height)));
            }
            bitmap.Render(visual);
            return bitmap;
        }

        /// <summary>
        /// Builds an invisible polygon through all four corners of the 600-unit square, which gives
        /// the canvas content a fixed extent. The VisualBrush sizes to the content's bounds, so
        /// every symbol is mapped in the same 0 to 600 space instead of stretching to its shapes'
        /// own bounds.
        /// </summary>
        private static Polygon CreateBoundsPolygon()
        {
            SolidColorBrush brush = new SolidColorBrush();
            brush.Color = System.Windows.Media.Color.FromArgb(Color.Transparent.A, Color.Transparent.R, Color.Transparent.G, Color.Transparent.B);
            Polygon bounds = new Polygon();
            PointCollection points = new PointCollection();
            points.Add(new System.Windows.Point(0, 0));
            points.Add(new System.Windows.Point(0, 600));
            points.Add(new System.Windows.Point(600, 0));
            points.Add(new System.Windows.Point(600, 600));
            bounds.Points = points;
            bounds.Stroke = brush;
            bounds.StrokeThickness = 1;
            return bounds;
        }
    }
}
