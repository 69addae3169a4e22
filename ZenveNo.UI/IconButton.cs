namespace ZenveNo.UI
{
    using System.Drawing.Text;

    /// <summary>
    /// A button showing an icon, whose text shows or hides its mnemonic underline.
    /// </summary>
    public class IconButton : Button
    {
        private HotkeyPrefix hotkey = HotkeyPrefix.Show;

        /// <summary>How the &amp; mnemonic of the text is drawn.</summary>
        public HotkeyPrefix Hotkey
        {
            get { return hotkey; }
            set { hotkey = value; UseMnemonic = value != HotkeyPrefix.None; Invalidate(); }
        }
    }
}
