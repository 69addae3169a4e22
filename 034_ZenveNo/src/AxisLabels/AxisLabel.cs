/*
 * Holds one axis label: a data value tied to an axis, its display text and a screen position. The
 * position stays the zero vector until SetVerticalPosition or SetHorizontalPosition maps the value
 * to pixels along the axis, and Bounds measures whatever Text returns.
 */
using Microsoft.DirectX;
using System.Drawing;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.MelleFen;

namespace AxisLabels
{
    internal class AxisLabel
    {
        private Axis axis;
        private double value;
        private Vector3 position;
        public AxisLabel(Axis axis, double value)
        {
            this.axis = axis;
            this.value = value;
        }
        public Vector3 Position()
        {
            return position;
        }
        public virtual string Text()
        {
            // The value is multiplied by the axis units scale and then formatted. For example, 0.5
            // with a scale of 100 and format "0" gives "50".
            return (value * axis.GetUnitsScale()).ToString(axis.LabelFormat);
        }
        public Rectangle Bounds()
        {
            return axis.MeasureUnitText(Text());
        }
        public void SetVerticalPosition(int value)
        {
            // The given argument becomes y, and x comes from mapping the label's data value
            // through the axis scale.
            int xPos = axis.GetScaleMapper().ToPixel(this.value);
            position = new Vector3(xPos, value, 0);
        }
        public void SetHorizontalPosition(int value)
        {
            int yPos = axis.GetScaleMapper().ToPixel(this.value);
            position = new Vector3(value, yPos, 0);
        }
        internal int GetX()
        {
            return (int)position.X;
        }
        internal double GetValue()
        {
            return this.value;
        }
    }
}
