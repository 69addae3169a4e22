/*
 * Implements a print element that draws the current date and time, formatted by settings the user
 * picks in a setup dialog. Setting PrintType acts as a command: the setup entry opens DateSetup
 * and stores its choices, and the rotate entry turns the element a quarter turn; both then call
 * SetData. Print builds a typographic string format from the stored wrap and alignment settings,
 * rotates the bounds, optionally scales the font to fit, and draws the text produced by
 * GenerateDateTimeText.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Globalization;
using System.Drawing.Text;
using System.Threading;
using ZenveNo.PrintWizard.GeneralPrintElements.Data;
using ZenveNo.PrintWizard.GeneralPrintElements.UI;
using ZenveNo.UI;
using ZenveNo.UI.Logic;
using Resources = ZenveNo.PrintWizard.GeneralPrintElements.Properties.Resources;

namespace ZenveNo.PrintWizard.GeneralPrintElements
{
    public class DateTime : PrintElementBase, IPrintable, IDisposable
    {
        // Stringblock names for databaseentry
        private const string DefaultStringBlockName = "default";
        private const string SetupElement = "Setup";
        private const string DateTimeElement = "DateTime";
        private const string RotateElement = "Rotate";

        private bool m_bDisposed;

        /// <summary>
        /// Hides the base property so that assigning settings text also reloads ElementSettings
        /// through GetData.
        /// </summary>
        public new string PrintSettings
        {
            get { return base.PrintSettings; }
            set
            {
                base.PrintSettings = value;
                GetData();
            }
        }
        /// <summary>
        /// The setter never stores the value in base.PrintType; a name other than Setup or Rotate,
        /// such as the default entry, does nothing.
        /// </summary>
        public new PageElementType PrintType
        {
            get
            {
                return base.PrintType;
            }

            set
            {
                if (value != null)
                {
                    switch (value.Name)
                    {
                        case SetupElement:
                            {
                                // Display setup dialogbox
                                DateSetup dialog = new DateSetup();
                                dialog.EnableTextWrap = false;
                                // A missing stored font falls back to the normal font instead of
                                // failing deserialization.
                                dialog.TextFont = (ElementSettings.Font != null) ? 
                                    Serializer.ToFont(ElementSettings.Font) : Fonts.Normal;

                                dialog.FitToSize = ElementSettings.FitToSize;
                                dialog.TextWrap = ElementSettings.Wrap;
                                dialog.CultureInfo = ElementSettings.CultureInfo;
                                dialog.UseCurrentCulture = ElementSettings.UseCurrentCulture;
                                dialog.Format = ElementSettings.DateTimeFormat;
                                // On cancel nothing is changed and SetData is not called.
                                if (dialog.ShowDialog() == DialogResult.OK)
                                {
                                    ElementSettings.Font = Serializer.ToString(dialog.TextFont);
                                    ElementSettings.FitToSize = dialog.FitToSize;
                                    ElementSettings.Wrap = dialog.TextWrap;
                                    ElementSettings.UseCurrentCulture = dialog.UseCurrentCulture;
                                    TextFont = dialog.TextFont;
                                    ElementSettings.DateTimeFormat = dialog.Format;
                                    ElementSettings.CultureInfo = dialog.CultureInfo;
                                    // Writes the updated ElementSettings back so that later reads
                                    // of PrintSettings include the dialog choices.
                                    SetData();
                                }
                            }
                            break;

                        case RotateElement:
                            // Cycles 0, 90, 180, 270 and back to 0; for example, 270 plus 90 gives
                            // 360, which resets to 0.
                            ElementSettings.Rotation += 90;
                            if (ElementSettings.Rotation >= 360)
                            {
                                ElementSettings.Rotation = 0;
                            }
                            SetData();
                            break;
                    }
                }
            }
        }

        public void Print(Graphics content, IControl control, bool designMode)
        {
            // Starts from the typographic format so text measures without extra padding, then adds
            // trailing-space measuring and, unless wrap is on, single-line output.
            content.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
            StringFormat format = new StringFormat(StringFormat.GenericTypographic);
            format.Trimming = StringTrimming.None;
            format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
            if (!ElementSettings.Wrap)
            {
                format.FormatFlags |= StringFormatFlags.NoWrap;
            }
            format.FormatFlags |= StringFormatFlags.NoClip;
            // XOR toggles LineLimit; since the generic typographic format has it set, this clears
            // it so a partly fitting last line is still drawn.
            format.FormatFlags ^= StringFormatFlags.LineLimit;

            // The stored alignment is an int compared against the enum; left or any other value
            // maps to Near.
            if (ElementSettings.HorizontalAlignment == (int)HorizontalAlignment.Center)
            {
                format.Alignment = StringAlignment.Center;
            }
            else if (ElementSettings.HorizontalAlignment == (int)HorizontalAlignment.Right)
            {
                format.Alignment = StringAlignment.Far;
            }
            else
            {
                format.Alignment = StringAlignment.Near;
            }
            format.LineAlignment = StringAlignment.Center;

            // Shapes.Rotate takes the rectangle by reference, so the drawing below uses whatever
            // bounds it leaves after rotation.
            Rectangle rect = Rectangle.Truncate(control.PrintBounds);
            Shapes.Rotate(content, ref rect, ElementSettings.Rotation);

            Font font = TextFont ?? Fonts.Normal;
            string text = GenerateDateTimeText();
            // With FitToSize on, the font is replaced by one scaled by Shapes.ScaleFont for this
            // text, format and rectangle size.
            if (ElementSettings.FitToSize)
            {
                font = Shapes.ScaleFont(content, 4, 500, rect.Size, text, font, format);
            }
            content.DrawString(text, font, Brushes.Black, rect, format);
        }

        /// <summary>
        /// Sets defaults of current culture, general date with long time, and fit-to-size, then
        /// saves them before building the three menu entries.
        /// </summary>
        public DateTime()
        {
            PrintName = DateTimeElement;
            ElementSettings.CultureInfo = "";
            ElementSettings.UseCurrentCulture = true;
            ElementSettings.DateTimeFormat = DateTimeFormat.GeneralDateLongTime;
            ElementSettings.FitToSize = true;
            base.SetData();
            PrintDisplayName = Resources.DateTime;
            PageElementType[] types = new PageElementType[3];
            types[0] = new PageElementType(DefaultStringBlockName, Resources.DisplayText, true);
            types[1] = new PageElementType(SetupElement, Resources.EnterSetup, false);
            types[2] = new PageElementType(RotateElement, Resources.Rotate, false);
            SetPrintTypes = new PageElementTypeCollection(types);
            // Assigns the base property directly, so the command setter above is not run during
            // construction.
            base.PrintType = GetPrintTypes[0];
        }

        protected override void Dispose(Boolean disposing)
        {
            // Only records disposal; releasing resources is left to the base class.
            m_bDisposed = true;
            base.Dispose(disposing); // Call Base Class Implementation
        }

        /// <summary>
        /// This method generates the actual data based on the settings set from the UI
        /// </summary>
        private string GenerateDateTimeText()
        {
            // DateSetup maps the stored format setting to a format string and the stored culture
            // name to a CultureInfo; the thread culture is used when UseCurrentCulture is set.
            string dateFormat = DateSetup.GetFormat(ElementSettings.DateTimeFormat);
            CultureInfo culture;
            if (!ElementSettings.UseCurrentCulture)
            {
                culture = DateSetup.GetCultureInfo(ElementSettings.CultureInfo);
            }
            else
            {
                culture = Thread.CurrentThread.CurrentCulture;
            }
            // Fully qualified because this class's own name, DateTime, hides the system type
            // inside this namespace.
            return System.DateTime.Now.ToString(dateFormat, culture);
        }
    }
}
