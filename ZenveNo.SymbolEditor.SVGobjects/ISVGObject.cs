using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using ZenveNo.SymbolEditor.Data;

namespace ZenveNo.SymbolEditor.SVGobjects
{
    /// <summary>
    /// One shape of a symbol drawing (CircleObject, PolygonObject, SvgLine), as the editor
    /// canvas and IASymbol use it. Coordinates are on the 600 x 600 editor grid.
    /// </summary>
    public interface ISVGObject
    {
        event IASymbol.SVGEvent Redraw;

        void DrawObject(Graphics g);

        void DrawObject(Graphics g, int size);

        void DrawObject(Graphics g, Color color);

        void DrawPoints(Graphics g);

        int Layer();

        void Click(object sender, MouseEventArgs e, Point p);

        bool PointExist(Point point);

        List<Point> GetPointList();

        void ReplacePoint(Point oldPoint, Point newPoint);

        string SVGType();

        ISVGObject LoadFromXmlNode(XmlNode node);

        void ToXML(XmlElement parent);

        ISVGObject Clone();

        void Save(BinaryWriter writer);
    }
}
