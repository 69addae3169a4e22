/*
 * Wraps a WPF Chart3D in a Windows Forms user control so it can sit in a Forms layout. The chart
 * is created and placed in an ElementHost during construction, and almost every public member
 * forwards to it. The chart's RotationDone is raised again as this control's own event, and
 * resizing the control pushes the new size into the chart. Print turns the chart's rendered
 * BitmapSource into a System.Drawing Bitmap. Disposal unhooks and destroys the chart only on an
 * STA thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Drawing;
using ZenveNo.PelviLio;
using System.Windows;
using System.Drawing.Imaging;
using Application = System.Windows.Forms.Application;
using Color = System.Drawing.Color;
using Size = System.Windows.Size;
using Size2 = System.Drawing.Size;
using System.Windows.Media.Media3D;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZenveNo.PelviLio
{
    public class Chart3dControl : UserControl
    {

        /// <summary>
        /// Same instance as hostedChart3D, read back from the host's Child so every forwarded call
        /// reaches the chart that is actually shown.
        /// </summary>
        private readonly Chart3D _chart3D;
        /// <summary>
        /// Invoked with no arguments each time the hosted chart reports a finished rotation.
        /// </summary>
        public event RotationDone RotationDone;

        /// <summary>
        /// Returns a list of all added curves
        /// </summary>
        public IEnumerable<Curve> Curves { get { return _chart3D.Curves; } }
        public Axis XAxis { get { return _chart3D.XAxis; } }
        public Axis YAxis { get { return _chart3D.YAxis; } }
        public Axis ZAxis { get { return _chart3D.ZAxis; } }

        public Chart3dControl()
        {
            // Must run first: it creates the chart and sets it as the host's Child, which the next
            // line casts back.
            InitializeComponent();
            _chart3D = (Chart3D) elementHost.Child;
            // Unsubscribed again in Dispose before the chart is destroyed.
            _chart3D.RotationDone += ChartRotationDone;
        }

        private void ChartRotationDone()
        {
            // With no subscribers the notification is dropped.
            if (RotationDone != null)
            {
                RotationDone();
            }
        }
        public void AddCurve(Curve curve)
        {
            _chart3D.AddCurve(curve);
        }

        public void RemoveCurve(Curve curve)
        {
            _chart3D.RemoveCurve(curve);
        }

        public void SetAxisScale(double xScale, double yScale, double zScale)
        {
            _chart3D.SetAxisScale(xScale, yScale, zScale);
        }

        public void LegendBarSetup(double maximum, double minimum, double interval, string label)
        {
            _chart3D.SetLegendBar(maximum, minimum, interval, label);
        }

        /// <summary>
        /// Generate a bitmap out of the current render settings.
        /// Little bit slow. (4K*4k resulotion takes about 2secs)
        /// </summary>
        /// <returns></returns>
        public Bitmap Print()
        {
            // Renders at the control's current Width and Height, handed to WPF as a Size.
            return ToBitmap(_chart3D.PrintBitmap(new Size(Width, Height)));
        }

        public void SetAnimationSteps(int steps)
        {
            _chart3D.SetAnimationSteps(steps);
        }
        
        public void SetViewingMode(ViewingMode vievingMode)
        {
            _chart3D.SetViewingMode(vievingMode);
        }

        public void SetViewingMode(ViewingMode vievingMode, double spinAngle, double flipAngle, double zoomValue)
        {
            _chart3D.SetViewingMode(vievingMode, spinAngle,flipAngle,zoomValue);
        }

        public void GetViewingMode(out ViewingMode vievingMode, out double newSpinAngle, out double newFlipAngle, out double newZoom)
        {
            _chart3D.GetViewingMode(out vievingMode, out newSpinAngle, out newFlipAngle, out newZoom);
        }

        public void SetColorMapping(Color[] colors, SurfaceCurve curve)
        {
            // Converts each color channel by channel, alpha included, in the same order; an empty
            // array gives an empty mapping.
            var wColors = new System.Windows.Media.Color[colors.Length];
            for (var i = 0; i < colors.Length; i++)
            {
                wColors[i] = System.Windows.Media.Color.FromArgb(colors[i].A, colors[i].R, colors[i].G, colors[i].B);
            }

            curve.ColorMapping = wColors;
        }

        /// <summary>
        /// transform from Windows Bitmap to Drawing Bitmap.
        /// This methods prevents the cutting off of the figure
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        private unsafe Bitmap ToBitmap(BitmapSource source)
        {
            // DIPs per pixel, so the result has as many pixels as the source has DIPs: 400 DIPs
            // rendered at 800 pixels gives 0.5 and a 400-pixel-wide image.
            var scale = source.Width / source.PixelWidth;
            // Reduces to Width/PixelWidth, the same factor as scale, so both axes scale alike and
            // the aspect ratio is kept.
            var scaleHeight = source.Width*source.PixelHeight/source.PixelWidth/source.PixelHeight;
            BitmapSource bmp = new TransformedBitmap(source, new ScaleTransform(scale,scaleHeight)); 

            var width = bmp.PixelWidth;
            var height = bmp.PixelHeight;
            // Bits per pixel are rounded up to whole bytes: 32 bpp gives 4 bytes, so a 400-pixel
            // row takes 1600 bytes.
            var stride = width*((bmp.Format.BitsPerPixel + 7)/8); //put in widht to include physical 4 byte width. (using packet)
            var bits = new byte[height*stride];
            bmp.CopyPixels(bits, stride, 0);
            fixed (byte* ptr = bits)
            {
                var ptr2 = new IntPtr(ptr);
                // This bitmap reads the pinned array in place, interpreting it as 32-bit
                // premultiplied ARGB.
                using (var bitmap = new Bitmap(width, height, stride, System.Drawing.Imaging.PixelFormat.Format32bppPArgb, ptr2))
                {
                    // The copy owns its own pixels, so the result stays valid after the array is
                    // unpinned when the fixed block ends.
                    return new Bitmap(bitmap);
                }
            }
        }

        /// <summary>
        /// Resize method to resize the element hosted control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ParentResize(object sender, EventArgs e)
        {
            // The handler is hooked inside InitializeComponent, which runs before _chart3D is
            // assigned, so it can fire while the field is still null.
            if (_chart3D != null)
            {
                _chart3D.parentsize = Size;
                _chart3D.ChangeSize();
            }
            Invalidate();
        }

        public void SuspendUpdate()
        {
            _chart3D.SuspendUpdate();
        }

        public void ResumeUpdate()
        {
            _chart3D.ResumeUpdate();
        }

        public bool Zoom(bool ZoomOnOff)
        {
            return _chart3D.ZoomOn(ZoomOnOff);
        }

        public bool GridLines(bool GridLinesOnOff)
        {
            return _chart3D.GridLinesOn(GridLinesOnOff);
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                // Base disposal and the chart teardown run only on an STA thread; on other threads
                // only the designer components are disposed.
                if (Thread.CurrentThread.GetApartmentState() == ApartmentState.STA)
                {
                    base.Dispose(disposing);
                    // Unhooked before Destroy so this control stops listening before the chart is
                    // torn down.
                    _chart3D.RotationDone -= ChartRotationDone;
                    _chart3D.Destroy();
                }
                
            }
            catch { }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            elementHost = new System.Windows.Forms.Integration.ElementHost();
            hostedChart3D = new ZenveNo.PelviLio.Chart3D();
            SuspendLayout();
            // 
            // elementHost
            // 
            elementHost.Dock = System.Windows.Forms.DockStyle.Fill;
            elementHost.Location = new System.Drawing.Point(0, 0);
            elementHost.Name = "elementHost";
            elementHost.Size = new System.Drawing.Size(400, 400);
            elementHost.TabIndex = 0;
            elementHost.Text = "Rotato";
            elementHost.Child = hostedChart3D;
            // 
            // Chart3dControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(elementHost);
            Name = "Chart3dControl";
            Size = new System.Drawing.Size(400, 400);
            Resize += ParentResize;
            ResumeLayout(false);
        }
        #endregion

        #region ------------------------------------ PRIVATE FIELDS ----------------------------------------
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Docked to fill in InitializeComponent, so the hosted chart's area follows the control's
        /// size.
        /// </summary>
        private ElementHost elementHost;

        private Chart3D hostedChart3D;
        #endregion
    }
}
