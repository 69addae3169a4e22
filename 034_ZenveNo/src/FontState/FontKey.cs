/*
 * A value key that identifies a font by family name, em size and style, so two fonts with the same
 * attributes compare equal.
 */
using System;
using System.Drawing;

namespace FontState
{
    internal struct FontKey
    {
        private readonly string fontFamily;
        private readonly float size;
        private readonly FontStyle style;
        public string FamilyName
        {
            get { return this.fontFamily; }
        }
        public float EmSize
        {
            get { return this.size; }
        }
        public FontStyle Style
        {
            get { return this.style; }
        }
        public FontKey(Font font)
        {
            this.fontFamily = font.FontFamily.Name;
            this.size = font.Size;
            this.style = font.Style;
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            try
            {
                // Unboxing any object that is not a FontKey throws InvalidCastException, and the
                // catch turns that into false.
                FontKey key = (FontKey)obj;
                return ((key.fontFamily == this.fontFamily) && (key.size == this.size) && (key.style == this.style));
            }
            catch (InvalidCastException)
            {
                return false;
            }
        }
        public override int GetHashCode()
        {
            // The size is truncated, so 10.25 and 10.75 give the same hash; equal keys always hash
            // equal.
            return (this.fontFamily.GetHashCode() ^ ((int)this.size) ^ ((int)this.style));
        }
    }
}
