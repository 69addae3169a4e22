/*
 * Draws a bitmap as a chart marker at the marker's screen position, shifted by an offset that
 * depends on alignment and scale. updateAlignment recomputes that offset whenever the bitmap or
 * the scale changes. HitTest and UpdateUi both add the offset to ScreenPosition, so the hit box
 * and the drawn bitmap share one origin. The bitmap sits in a holder bound to the chart's Direct3D
 * device, and UpdateParent rebuilds that holder on the new parent's device while keeping the
 * bitmap. Hit testing, UI updates and rendering all lock on the marker itself.
 */
using System.Drawing;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZenveNo.MelleFen
{
    public class BitmapMarker : Marker
    {
        private Rendering.Bitmaps.BitmapHolder drawingBitmap;
        /// <summary>
        /// Only the constructor sets this, so the anchor corner cannot change afterwards.
        /// </summary>
        private readonly ContentAlignment alignment;
        private Point offset;
        double scale;
        /// <summary>
        /// The bitmap's unscaled pixel size, used as the hit-test rectangle.
        /// </summary>
        private Size size;

        public Bitmap Bitmap
        {
            set
            {
                this.drawingBitmap.SetBitmap(value);
                this.size = value.Size;

                // The offset depends on the new bitmap's width and height, so it is recomputed,
                // and the UI is flagged for redraw.
                this.updateAlignment();
                this.uiChanged = true;
            }
        }
        public Color TransParentColor
        {
            set
            {
                // MakeTransparent changes the held bitmap in place rather than replacing it.
                this.drawingBitmap.TryGetBitmap().MakeTransparent(value);
                this.uiChanged = true;
            }
        }
        public double Scale
        {
            get
            {
                return this.scale;
            }
            set
            {
                this.scale = value;
                // Scale enters the formulas for the left, right, top and bottom offsets, so the
                // offset is recomputed.
                this.updateAlignment();
            }
        }
        internal BitmapMarker(Chart parent, Bitmap bitmap, bool xPositionMoveable, bool yPositionMoveable, ContentAlignment alignment) : base(parent,xPositionMoveable,yPositionMoveable)
        {
            this.Scale = 1;
            this.drawingBitmap.SetBitmap(bitmap);
            this.size = bitmap.Size;
            this.alignment = alignment;
            this.updateAlignment();
        }
        internal override bool HitTest(Point Location)
        {
            lock (this)
            {
                Point bitmapLocation = this.ScreenPosition;
                bitmapLocation.Offset(this.offset);
                // This uses the bitmap's own size, not the size multiplied by Scale.
                Rectangle bitmapRect = new Rectangle(bitmapLocation, this.size);

                return bitmapRect.Contains(Location);
            }
        }
        internal override void UpdateUi(Graphics2.DrawingStrategy drawingStrategy)
        {
            lock (this)
            {
                Point bitmapLocation = this.ScreenPosition;
                bitmapLocation.Offset(this.offset);

                this.drawingBitmap.UpdateUi(bitmapLocation.X, bitmapLocation.Y);
            }
        }
        internal override void Render(Graphics2.DrawingStrategy drawingStrategy) 
        {
            base.Render(drawingStrategy);

            lock (this)
            {
                this.drawingBitmap.Render(drawingStrategy, this.Scale);
            }
        }
        protected override void DoDispose()
        {
            base.DoDispose();

            this.drawingBitmap.Dispose();
        }
        /// <summary>
        /// The horizontal and vertical offsets are chosen separately, from the alignment's column
        /// and row. At Scale 1, left and top give 0, center and middle give minus half the size,
        /// and right and bottom give minus the full size. At other scales, the edge cases use
        /// size/Scale/1.5 minus half the size. For a 100-pixel-wide bitmap at Scale 2, left gives
        /// (int)33.3 - 50 = -17 and right gives (int)-33.3 - 50 = -83. Centered cases ignore Scale.
        /// Nothing changes while no bitmap is held.
        /// </summary>
        private void updateAlignment()
        {
            if (this.drawingBitmap.TryGetBitmap() == null) return;

            switch (this.alignment)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.BottomLeft:
                    {
                        this.offset.X = (this.Scale != 1.0 ) ? (int)(this.drawingBitmap.TryGetBitmap().Width / this.Scale / 1.5) - (this.drawingBitmap.TryGetBitmap().Width  / 2) : 0;
                    }
                    break;

                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter:
                    {
                        this.offset.X = -this.drawingBitmap.TryGetBitmap().Width / 2;
                    }
                    break;

                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    {
                        this.offset.X = (this.Scale != 1.0) ? (int)(-1.0 * this.drawingBitmap.TryGetBitmap().Width / this.Scale / 1.5) - (this.drawingBitmap.TryGetBitmap().Width / 2) : -this.drawingBitmap.TryGetBitmap().Width;
                    }
                    break;
            }
            switch (this.alignment)
            {
                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomRight:
                    {
                        this.offset.Y = (this.Scale != 1.0) ? (int)(-1.0 * this.drawingBitmap.TryGetBitmap().Height / this.Scale / 1.5) - (this.drawingBitmap.TryGetBitmap().Height / 2) : -this.drawingBitmap.TryGetBitmap().Height;
                    }
                    break;
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.MiddleRight:
                    {
                        this.offset.Y = -this.drawingBitmap.TryGetBitmap().Height / 2;
                    }
                    break;
                case ContentAlignment.TopLeft:
                case ContentAlignment.TopCenter:
                case ContentAlignment.TopRight:
                    {
                        this.offset.Y = (this.Scale != 1.0) ? (int)(this.drawingBitmap.TryGetBitmap().Height / this.Scale / 1.5) - (this.drawingBitmap.TryGetBitmap().Height / 2) : 0;
                    }
                    break;
                default:
                    break;
            }
        }
        internal override void UpdateParent(Chart parent)
        {
            // The device support is taken from the new parent before the base class switches
            // parents.
            var internals = parent.GetDirect3DSupport();
            base.UpdateParent(parent);

            Bitmap bitmap = null;
            if (this.drawingBitmap != null)
            {
                // The bitmap is taken out before the old holder is disposed so that it can be
                // handed to the new holder.
                bitmap = this.drawingBitmap.TryGetBitmap();
                this.drawingBitmap.Dispose();
            }
            // The old holder is unregistered and the new one registered, so the marker's
            // disposable list tracks only the holder in use.
            this.RemoveDisposable(this.drawingBitmap);

            // The new holder is built on the new parent's device, which is why the saved bitmap is
            // set into it again.
            this.drawingBitmap = new Rendering.Bitmaps.BitmapHolder(internals.Device());
            this.AddDisposable(this.drawingBitmap);

            this.drawingBitmap.SetBitmap(bitmap);
        }
    }
}
