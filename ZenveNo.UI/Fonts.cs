namespace ZenveNo.UI
{
    using System.Drawing;

    /// <summary>
    /// The fonts of the suite's look.
    /// </summary>
    public static class Fonts
    {
        public static readonly Font Normal = new Font(FontFamily.GenericSansSerif, 8.25F);
        public static readonly Font NumbersLarge = new Font(FontFamily.GenericSansSerif, 20F, FontStyle.Bold);
    }
}
