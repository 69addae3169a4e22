/*
 * Builds a 4096-entry color ramp from a few color stops and bakes it into a 64×64 bitmap. The
 * bitmap is wrapped in a DiffuseMaterial for 3D meshes. A normalized value reaches its color
 * through GetPointAt, which returns the texture coordinate of the pixel holding that ramp entry.
 * Both constructors run in the same order: allocate buffers, compute texture points, interpolate
 * colors, then build the material. The parameterless one uses a fixed blue-to-red ramp with an
 * opaque bitmap, the other keeps stop alpha. CreateLegendImage reuses the same ramp as a
 * one-pixel-wide vertical strip.
 */
namespace GradientMaterials {
    internal class GradientPalette {
        /// <summary>
        /// Set only by CreateOpaqueMaterial or CreateTransparentMaterial, each of which replaces it
        /// with a new material whose brush holds the 64×64 ramp bitmap.
        /// </summary>
        public System.Windows.Media.Media3D.DiffuseMaterial Material;
        /// <summary>
        /// Entry i is the texture coordinate of the bitmap pixel that stores colors[i], so the two
        /// arrays share the same 0–4095 index.
        /// </summary>
        private readonly System.Windows.Point[] texturePoints;
        private System.Windows.Media.Color[] colors;
        /// <summary>
        /// Sized for 4096 rows of a one-pixel-wide Bgr24 bitmap, whose stride is 3 bytes padded to
        /// 4: 4096 × 4 = 16384.
        /// </summary>
        private byte[] legendBuffer;
        /// <summary>
        /// While true, CreateLegendImage refills legendBuffer from colors. After the first call it
        /// is false, and later calls reuse the buffer as filled.
        /// </summary>
        private bool legendDirty;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GradientPalette() {
            texturePoints = new System.Windows.Point[4096];
            legendBuffer = new byte[16384];
            legendDirty = true;
            InitializeTexturePoints();
            // Five opaque stops run blue, cyan, green, yellow, red, and the result spreads them
            // over 4096 entries.
            colors = InterpolateColors(new System.Windows.Media.Color[]{System.Windows.Media.Color.FromRgb(0, 0, 255), System.Windows.Media.Color.FromRgb(0, 255, 255), System.Windows.Media.Color.FromRgb(0, 255, 0), System.Windows.Media.Color.FromRgb(255, 255, 0), System.Windows.Media.Color.FromRgb(255, 0, 0)});
            legendDirty = true;
            CreateOpaqueMaterial(colors);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GradientPalette(System.Windows.Media.Color[] colorStops) {
            texturePoints = new System.Windows.Point[4096];
            legendBuffer = new byte[16384];
            legendDirty = true;
            InitializeTexturePoints();
            colors = InterpolateColors(colorStops);
            legendDirty = true;
            // The transparent material keeps each interpolated alpha value; the opaque path in the
            // other constructor discards it.
            CreateTransparentMaterial(colors);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Windows.Point GetPointAt(double value) {
            // The product is truncated, then clamped to 0–4095. For example, 0.5 gives (int)2047.5
            // = 2047, which is column 63 and row 31, so the point is (63/64, 31/64). Values below
            // 0 or above 1 map to the first or last entry.
            int index = (int)(value * 4095d);
            if (index < 0) {
                index = 0;
            }
            if (index > 4095) {
                index = 4095;
            }
            return texturePoints[index];
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Windows.Media.Color[] GetColorStops() {
            return colors;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeTexturePoints() {
            for (int i = 0; i < texturePoints.Length; i++) {
                // Entries are laid out row-major, 64 per row, matching the index = row * 64 +
                // column order used when the bitmap is filled. Each coordinate is the pixel's
                // top-left corner in 0–1 texture space.
                double column = i % 64;
                double row = i / 64;
                texturePoints[i] = new System.Windows.Point(column / 64d, row / 64d);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CreateOpaqueMaterial(System.Windows.Media.Color[] palette) {
            System.Windows.Media.Imaging.WriteableBitmap bitmap = new System.Windows.Media.Imaging.WriteableBitmap(64, 64, 96d, 96d, System.Windows.Media.PixelFormats.Bgr24, null);
            bitmap.Lock();
            byte[] pixels = new byte[16384];
            // For Bgr24 at 64 pixels wide this is 192, so 64 rows use 12288 of the 16384 bytes in
            // pixels.
            int stride = bitmap.BackBufferStride;
            int row, column, index;
            System.Windows.Media.Color color;
            for (row = 0; row < 64; row++) {
                for (column = 0; column < 64; column++) {
                    index = row * 64 + column;
                    color = palette[index];
                    pixels[row * stride + column * 3] = color.B;
                    pixels[row * stride + column * 3 + 1] = color.G;
                    pixels[row * stride + column * 3 + 2] = color.R;
                }
            }
            System.Windows.Int32Rect rect = new System.Windows.Int32Rect(0, 0, 64, 64);
            // The ramp only reaches the bitmap here; filling pixels alone changes nothing on
            // screen.
            bitmap.WritePixels(rect, pixels, stride, 0);
            bitmap.AddDirtyRect(rect);
            bitmap.Unlock();
            System.Windows.Media.ImageBrush brush = new System.Windows.Media.ImageBrush(bitmap);
            brush.ViewportUnits = System.Windows.Media.BrushMappingMode.Absolute;
            Material = new System.Windows.Media.Media3D.DiffuseMaterial();
            Material.Brush = brush;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CreateTransparentMaterial(System.Windows.Media.Color[] palette) {
            System.Windows.Media.Imaging.WriteableBitmap bitmap = new System.Windows.Media.Imaging.WriteableBitmap(64, 64, 96d, 96d, System.Windows.Media.PixelFormats.Bgra32, null);
            bitmap.Lock();
            byte[] pixels = new byte[16384];
            // Bgra32 is 4 bytes per pixel, so the stride is 256 and 64 rows fill the 16384-byte
            // buffer exactly.
            int stride = bitmap.BackBufferStride;
            int row, column, index;
            System.Windows.Media.Color color;
            for (row = 0; row < 64; row++) {
                for (column = 0; column < 64; column++) {
                    index = row * 64 + column;
                    color = palette[index];
                    pixels[row * stride + column * 4] = color.B;
                    pixels[row * stride + column * 4 + 1] = color.G;
                    pixels[row * stride + column * 4 + 2] = color.R;
                    pixels[row * stride + column * 4 + 3] = color.A;
                }
            }
            System.Windows.Int32Rect rect = new System.Windows.Int32Rect(0, 0, 64, 64);
            bitmap.WritePixels(rect, pixels, stride, 0);
            bitmap.AddDirtyRect(rect);
            bitmap.Unlock();
            System.Windows.Media.ImageBrush brush = new System.Windows.Media.ImageBrush(bitmap);
            brush.ViewportUnits = System.Windows.Media.BrushMappingMode.Absolute;
            Material = new System.Windows.Media.Media3D.DiffuseMaterial();
            Material.Brush = brush;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static System.Windows.Media.Color[] InterpolateColors(System.Windows.Media.Color[] colorStops) {
            // One interpolator per channel; each receives the stops' channel values keyed by their
            // position along the ramp.
            ZenveNo.CommonTools.MathTools.Interpolation alpha = new ZenveNo.CommonTools.MathTools.Interpolation(colorStops.Length, 1);
            ZenveNo.CommonTools.MathTools.Interpolation red = new ZenveNo.CommonTools.MathTools.Interpolation(colorStops.Length, 1);
            ZenveNo.CommonTools.MathTools.Interpolation green = new ZenveNo.CommonTools.MathTools.Interpolation(colorStops.Length, 1);
            ZenveNo.CommonTools.MathTools.Interpolation blue = new ZenveNo.CommonTools.MathTools.Interpolation(colorStops.Length, 1);
            // Stops are spread evenly across the ramp. With five stops the step is 1024, giving
            // positions 0, 1024, 2048, 3072 and 4096.
            double step = 4096d / (colorStops.Length - 1);
            int index;
            double position;
            System.Windows.Media.Color stop;
            for (index = 0; index < colorStops.Length; index++) {
                position = index * step;
                stop = colorStops[index];
                alpha.AddValue(position, stop.A);
                red.AddValue(position, stop.R);
                green.AddValue(position, stop.G);
                blue.AddValue(position, stop.B);
            }
            System.Windows.Media.Color[] result = new System.Windows.Media.Color[4096];
            // The first and last entries are copied straight from the first and last stops rather
            // than read from the interpolators.
            result[0] = colorStops[0];
            for (int i = 1; i < result.Length - 1; i++) {
                byte a = System.Convert.ToByte(alpha[i]);
                byte r = System.Convert.ToByte(red[i]);
                byte g = System.Convert.ToByte(green[i]);
                byte b = System.Convert.ToByte(blue[i]);
                result[i] = System.Windows.Media.Color.FromArgb(a, r, g, b);
            }
            result[4095] = System.Linq.Enumerable.Last(colorStops);
            return result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal System.Windows.Media.ImageSource CreateLegendImage() {
            System.Windows.Media.Imaging.WriteableBitmap bitmap = new System.Windows.Media.Imaging.WriteableBitmap(1, 4096, 96d, 96d, System.Windows.Media.PixelFormats.Bgr24, null);
            bitmap.Lock();
            int stride = bitmap.BackBufferStride;
            int row = 0;
            if (legendDirty) {
                // Reversing puts colors[4095] in row 0, so the end of the ramp appears at the top
                // of the strip. Bgr24 drops alpha here even for a palette built with transparency.
                foreach (System.Windows.Media.Color color in System.Linq.Enumerable.Reverse(colors)) {
                    legendBuffer[row * stride] = color.B;
                    legendBuffer[row * stride + 1] = color.G;
                    legendBuffer[row * stride + 2] = color.R;
                    row++;
                }
            }
            legendDirty = false;
            {
                System.Windows.Int32Rect rect = new System.Windows.Int32Rect(0, 0, 1, 4096);
                // A new bitmap is created on every call, so each caller gets its own image.
                // legendBuffer is what carries the ramp between calls.
                bitmap.WritePixels(rect, legendBuffer, stride, 0);
                bitmap.AddDirtyRect(rect);
                bitmap.Unlock();
                return bitmap;
            }
        }
    }
}
