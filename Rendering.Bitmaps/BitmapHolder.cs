using System;
using System.Drawing;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Rendering.Core;

namespace Rendering.Bitmaps
{
    /// <summary>
    /// A bitmap a marker draws at a screen position: the GDI+ image, and its texture while a
    /// Direct3D device is there.
    /// </summary>
    internal class BitmapHolder : IDisposable
    {
        private readonly Device device;
        private Bitmap bitmap;
        private Texture texture;
        private Vector3 position;

        internal BitmapHolder(Device device)
        {
            this.device = device;
        }

        internal void SetBitmap(Bitmap value)
        {
            lock (this)
            {
                bitmap = value;
                ReleaseTexture();
                if (bitmap != null && device != null)
                    texture = new Texture(device, bitmap, 0, PresentDefaults.DefaultPool);
            }
        }

        /// <summary>
        /// The bitmap, or null when none is set.
        /// </summary>
        internal Bitmap TryGetBitmap()
        {
            return bitmap;
        }

        internal Image GetImage()
        {
            return bitmap;
        }

        internal Texture GetTexture()
        {
            return texture;
        }

        /// <summary>
        /// Places the bitmap's top-left corner at the given screen point.
        /// </summary>
        internal void UpdateUi(int x, int y)
        {
            position = new Vector3(x, y, 0);
        }

        internal void Render(Graphics2.DrawingStrategy strategy, double scale)
        {
            if (bitmap == null)
                return;
            strategy.DrawBitmap(this, position, new Vector3(), scale);
        }

        public void Dispose()
        {
            lock (this)
            {
                ReleaseTexture();
            }
        }

        private void ReleaseTexture()
        {
            if (texture != null)
            {
                texture.Dispose();
                texture = null;
            }
        }
    }
}
