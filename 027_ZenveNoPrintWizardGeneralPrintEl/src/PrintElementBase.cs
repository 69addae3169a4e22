/*
 * Base user control for print wizard elements. It keeps an element's settings as a SettingsData
 * object and mirrors them as an XML string in PrintSettings: SetData serializes the object into
 * the string, and GetData deserializes the string back into the object and font. By default it
 * prints as a background filled with a color named after the print type, with the display name
 * centered on it. Derived elements replace the printing and add menu commands through the
 * print-type collection.
 */
namespace ZenveNo.PrintWizard.GeneralPrintElements
{
    using ZenveNo.PrintWizard.GeneralPrintElements.Data;
    using ZenveNo.UI;
    using ZenveNo.UI.Logic;
    using ResourceLoader;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    [Serializable]
    public class PrintElementBase : UserControl, IPrintable, IDisposable
    {
        public PrintElementBase()
        {
            // User painting with optimized double buffering; resizing does not trigger a redraw.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.ContainerControl, false);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, false);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            InitializeDefaults();
        }

        #region IPrintable Members
        public void Print(Graphics content, IControl control, bool designMode)
        {
            PaintBackground(content, Rectangle.Truncate(control.PrintBounds));
            DrawText(content, this.PrintDisplayName, Rectangle.Truncate(control.PrintBounds));
        }

        private void InitializeDefaults()
        {
            this.Name = NativeLoader.LookupString(0);
            
            this.BackColor = Color.LightGray;
            this.Size = new Size(50, 50);
            // _textFont must be set before the settings are filled, because the font is serialized
            // from TextFont.
            _textFont = Fonts.Normal;
            _settings = new ZenveNo.PrintWizard.GeneralPrintElements.Data.SettingsData();
            _settings.Text = "";
            _settings.Rotation = 0;
            _settings.Border = true;
            _settings.RoundedCorners = true;
            _settings.Font = Serializer.ToString(this.TextFont);
            _settings.ShowLabels = true;
            _settings.Modules = 2047;
            _settings.UseGlobalSettings = true;
            _settings.LocalSettings = new LocalSettings();
            this.Font = Fonts.Normal;
            // Serializing right after the defaults are set means PrintSettings matches them before
            // any caller reads it.
            SetData();
            _pageElementTypes = new PageElementTypeCollection(new PageElementType[] { new PageElementType(NativeLoader.LookupString(26), NativeLoader.LookupString(44), true) });
            _printType = _pageElementTypes[0];
            _printName = this.Name;
            _displayName = string.Empty;
            _displayImage = null;
        }

        public static void DrawBorder(Graphics g, Rectangle bounds)
        {
            Rectangle r = bounds;

            // Shrinking by one pixel on each side keeps the one-pixel pen inside the bounds: a
            // 50×50 area at (0,0) is outlined as (1,1,48,48).
            r.Inflate(-1, -1);

            g.DrawRectangle(Pens.Black, r);
        }

        protected virtual void GetData()
        {
            if (_printSettings == null)
            {
                return;
            }

            // The whole settings object is replaced, not merged, so values missing from the XML
            // take whatever the deserializer leaves.
            _settings = (SettingsData)Serializer.XmlDeserialize(_printSettings, typeof(ZenveNo.PrintWizard.GeneralPrintElements.Data.SettingsData));

            // A null stored font leaves the current TextFont unchanged.
            if (_settings.Font != null)
            {
                _textFont = Serializer.ToFont(this.ElementSettings.Font);
            }
        }

        protected virtual void SetData()
        {
            _printSettings = Serializer.XmlSerialize(_settings);
        }

        protected virtual void PaintBackground(Graphics g, Rectangle area)
        {
           // The fill color is looked up by name from the print type's Name.
           g.FillRectangle(new SolidBrush(Color.FromName(this.PrintType.Name)), area);
        }

        protected virtual void DrawText(Graphics g, string text, Rectangle area)
        {
            StringFormat sf = new StringFormat(StringFormat.GenericTypographic);

            sf.Trimming = StringTrimming.EllipsisCharacter;
            sf.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
            sf.FormatFlags ^= StringFormatFlags.LineLimit;
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            
            // Nothing is drawn when the control's own client area is empty, even if the print area
            // is not.
            if (this.ClientRectangle.IsEmpty)
            {
                return;
            }

            g.DrawString(text, new Font(NativeLoader.LookupString(62), 12f, GraphicsUnit.Pixel), 
                Brushes.Black, area, sf);
        }

        private SettingsData _settings;
        private PageElementTypeCollection _pageElementTypes;
        private PageElementType _printType;
        private Bitmap _displayImage;
        private string _printName;
        private string _displayName;
        private string _printSettings;
        private Font _textFont;

        /// <summary>
        /// Write-only; assigning a different collection reloads settings through GetData.
        /// </summary>
        public PageElementTypeCollection SetPrintTypes { set { if (_pageElementTypes != value) { _pageElementTypes = value; this.GetData(); } } }
        public SettingsData ElementSettings { get { return _settings; } set { _settings = value; } }
        public Font TextFont { get { return _textFont; } set { _textFont = value; } }
        /// <summary>
        /// An unchanged value is ignored; a new one is deserialized at once through GetData.
        /// </summary>
        public string PrintSettings { get { return _printSettings; } set { if (value != _printSettings) { _printSettings = value; this.GetData(); } } }
        public PageElementTypeCollection GetPrintTypes { get { return _pageElementTypes; } }
        public PageElementType PrintType { get { return _printType; } set { if (_printType != value) { _printType = value; } } }
        public string PrintName { get { return _printName; } set { _printName = value; } }
        public string PrintDisplayName { get { return _displayName; } set { _displayName = value; } }
        /// <summary>
        /// Has no setter and stays null after the defaults are set.
        /// </summary>
        public Bitmap PrintDisplayImage { get { return _displayImage; } }
        #endregion
    }
}
