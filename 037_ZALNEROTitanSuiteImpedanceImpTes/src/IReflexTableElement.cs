using System.Drawing;

namespace ZALNERO.Titan.Suite.Impedance.ImpTestUIPrint.ReflexTable
{
    /// <summary>
    /// A part of the printed reflex table (a cell or a row) that measures and draws itself at its
    /// position.
    /// </summary>
    public interface IReflexTableElement
    {
        Point Position { get; set; }

        Size Size { get; set; }

        void DrawElement(Graphics graphics);

        int MeasureElementHeight(Graphics graphics);
    }
}
