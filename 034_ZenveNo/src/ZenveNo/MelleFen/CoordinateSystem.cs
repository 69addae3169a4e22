/*
 * Pairs a horizontal x axis with a vertical y axis to convert between data points and screen
 * pixels for one chart. SetCoordRect places both axes in a plot rectangle and remembers that
 * rectangle. ToScreen then refits the scale mappings to the rectangle, honouring any locked aspect
 * ratio, before it maps a point. FromScreen and the bulk converters use the mappings as they
 * stand. Replacing an axis or changing the aspect lock marks the parent chart's UI as changed.
 */
using Microsoft.DirectX;
using System;
using System.Collections.Generic;
using System.Drawing;
using App.Charting;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZenveNo.MelleFen
{
    public class CoordinateSystem
    {
        private Chart parent;
        private Axis xAxis;
        private Axis yAxis;
        private Rectangle lastPositionRect;
        /// <summary>
        /// The locked axis lengths are in data units, or in decades on a logarithmic axis. A zero
        /// in either one means the aspect ratio is unlocked.
        /// </summary>
        private double lockedAspectRatioX;
        private double lockedAspectRatioY;
        public Rectangle LastCoordRect
        {
            get
            {
                return this.lastPositionRect;
            }
        }
        public Axis XAxis
        {
            get
            {
                return this.xAxis;
            }
            set
            {
                this.xAxis = value;
                // Only a horizontal axis is accepted as x, and the y setter requires the opposite.
                if (!this.xAxis.IsHorizontal())
                    throw new ArgumentException(BCwO82GGYeTDyF9eqla.MessageCatalog.GetString(1470));
                this.xAxis.SetDirty(true);
                this.parent.SetUiChanged(true);
            }
        }
        public Axis YAxis
        {
            get 
            {
                return this.yAxis;
            }
            set 
            {
                this.yAxis = value; 
                if (this.yAxis.IsHorizontal())
                    throw new ArgumentException(BCwO82GGYeTDyF9eqla.MessageCatalog.GetString(1546));
                this.yAxis.SetDirty(true);
                this.parent.SetUiChanged(true);
            }
        }
        public bool Marked
        {
            get
            {
                // Reads true only when both axes are marked; setting the value marks or unmarks
                // both axes.
                return this.xAxis.Marked && this.yAxis.Marked;
            }
            set
            {
                this.xAxis.Marked = value;
                this.yAxis.Marked = value;
            }
        }
        public bool AspectRatioLocked
        {
            get
            {
                if (this.lockedAspectRatioX == 0 || this.lockedAspectRatioY == 0)
                    return false;
                return true;
            }
        }
        public void UnlockAxesAspectRatio()
        {
            this.lockedAspectRatioX = 0;
            this.lockedAspectRatioY = 0;
        }
        public void LockAxesAspectRatio(double xAxisLength, double yAxisLength)
        {
            // A zero length cannot define a ratio, so a zero in either argument clears the lock
            // entirely.
            if (xAxisLength == 0 || yAxisLength == 0)
            {
                this.lockedAspectRatioX = 0;
                this.lockedAspectRatioY = 0;
            }
            else
            {
                this.lockedAspectRatioX = xAxisLength;
                this.lockedAspectRatioY = yAxisLength;
            }
            // A redraw is requested in both branches, including when the lock is cleared.
            this.parent.SetUiChanged(true);
            this.parent.Invalidate();
        }
        public Point ToScreen(XYPoint inputPoint)
        {
            // Refits the scale mappings to the last plot rectangle first, so the result reflects
            // the current lock; the fitted rectangle itself is discarded.
            this.FitToAspectRatio(this.lastPositionRect);
            return AxisTransform.ToScreenPoint(inputPoint, this.xAxis.GetScaleMapper(), this.yAxis.GetScaleMapper());
        }
        public XYPoint FromScreen(Point screenPoint)
        {
            // Unlike ToScreen, this does no refit and relies on the mappings from the last fit.
            return AxisTransform.ToDataPoint(screenPoint, this.xAxis.GetScaleMapper(), this.yAxis.GetScaleMapper());
        }
        internal CoordinateSystem(Chart parent)
        {
            this.parent = parent;
            this.xAxis = parent.NewAxis(true);
            this.yAxis = parent.NewAxis(false);
        }
        internal void AttachStrategy(Graphics2.DrawingStrategy drawingStrategy)
        {
            this.xAxis.DrawGridLines(drawingStrategy);
            this.yAxis.DrawGridLines(drawingStrategy);
        }
        internal void DetachStrategy(Graphics2.DrawingStrategy drawingStrategy)
        {
            this.xAxis.Draw(drawingStrategy);
            this.yAxis.Draw(drawingStrategy);
        }
        internal void SetCoordRect(Rectangle rectangle)
        {
            // Each axis is positioned against the other across the perpendicular extent: x gets
            // top and bottom, y gets left and right.
            this.xAxis.UpdateScreenPosition(this.yAxis, rectangle.Top, rectangle.Bottom);
            this.yAxis.UpdateScreenPosition(this.xAxis, rectangle.Left, rectangle.Right);
            this.xAxis.UpdateGridGeometry(rectangle);
            this.yAxis.UpdateGridGeometry(rectangle);
            // Stored so that ToScreen can refit against this rectangle later.
            lastPositionRect = rectangle;
        }
        internal void ToScreenPoints(IList<XYPoint> inputPoints, ref Point[] points)
        {
            AxisTransform.ToScreenPoints(inputPoints, this.xAxis.GetScaleMapper(), this.yAxis.GetScaleMapper(), ref points);
        }
        internal void Translate(IList<XYPoint> inputPoints, ref Vector2[] points)
        {
            AxisTransform.ToVector2Array(inputPoints, this.xAxis.GetScaleMapper(), this.yAxis.GetScaleMapper(), ref points);
        }
        internal void ToVector3Points(IList<XYPoint> inputPoints, float z, ref Vector3[] points)
        {
            AxisTransform.ToVector3Array(inputPoints, this.xAxis.GetScaleMapper(), this.yAxis.GetScaleMapper(), z, ref points);
        }
        internal Vector3 ToVector3(XYPoint inputPoint, float z)
        {
            return AxisTransform.ToVector3(inputPoint, this.xAxis.GetScaleMapper(), this.yAxis.GetScaleMapper(), z);
        }
        /// <summary>
        /// numOfVisiblePixels ändern, falls AspectRatioLocked==true
        /// </summary>
        /// <param name="actualRectangle"></param>
        /// <returns>aktuell sichtbarer rectangle</returns>
        internal Rectangle FitToAspectRatio(Rectangle actualRectangle)
        {
            // The mappings are refreshed to the full rectangle before any shrinking, so the pixel
            // lengths below are measured against its full size.
            this.xAxis.UpdateScaleMapping(actualRectangle);
            this.yAxis.UpdateScaleMapping(actualRectangle);
            
            if (this.lockedAspectRatioX == 0 || this.lockedAspectRatioY == 0)
                return actualRectangle;
            
            Rectangle scaledRect = actualRectangle;

            // These are the pixel lengths that each locked data length spans; the axis with the
            // longer span gets its side of the rectangle shrunk by the ratio.
            int xvis = this.GetNumOfVisiblePixels(this.xAxis.GetScaleMapper(), this.lockedAspectRatioX);
            int yvis = this.GetNumOfVisiblePixels(this.yAxis.GetScaleMapper(), this.lockedAspectRatioY);

            // Example: xvis 200, yvis 400 and a height of 300 give a fraction of 0.5 and a height
            // of (int)150.5 = 150, and Y moves down by 75 to center the result. Equal spans leave
            // the rectangle unchanged.
            if (xvis < yvis)
            {
                double fraction = xvis / (double)yvis;
                scaledRect.Height = (int)(fraction * scaledRect.Height + 0.5);
                scaledRect.Y += (actualRectangle.Height - scaledRect.Height) / 2;
                // The clamp keeps the shrunk rectangle from starting above or left of the
                // original.
                if (scaledRect.Y < actualRectangle.Y) scaledRect.Y = actualRectangle.Y;
            }
            else if (xvis > yvis)
            {
                double fraction2 = yvis / (double)xvis;
                scaledRect.Width = (int)(fraction2 * scaledRect.Width + 0.5);
                scaledRect.X += (actualRectangle.Width - scaledRect.Width) / 2;
                if (scaledRect.X < actualRectangle.X) scaledRect.X = actualRectangle.X;
            }

            return scaledRect;
        }
        /// <summary>
        /// On a linear axis this measures pixels between 1 and 1 + lockFactor. On a logarithmic
        /// axis it measures between 1 and 10^lockFactor, so a lockFactor of 2 spans 1 to 100.
        /// Math.Abs makes the axis direction irrelevant.
        /// </summary>
        private int GetNumOfVisiblePixels(AxisTransform s, double lockFactor)
        {
            double LastFirst;
            if (s.Kind == AxisScaleType.TransformType.Logarithmic)
                LastFirst = Math.Pow(10,lockFactor);
            else
                LastFirst = 1.0 + lockFactor;
            return Math.Abs(s.ToPixel(LastFirst) - s.ToPixel(1.0));
        }
        public int GetXposOffFrequency(int Frequency)
        {
            // The value is treated as an x data coordinate with y set to 0, and it goes through
            // ToScreen, so the mapping is refit first.
            return this.ToScreen(new XYPoint(Frequency, 0.0)).X;
        }
        public double AspectRatio
        {
            get
            {
                // When unlocked, both lengths are zero and are still passed to the axes.
                double dx = this.xAxis.GetRangeRatio(this.lockedAspectRatioX);
                double dy = this.yAxis.GetRangeRatio(this.lockedAspectRatioY);
                return dy / dx;
            }
        }
    }
}
