/*
 * Prints, as one text element on a page, the names of the sessions whose module is enabled in a
 * bit mask. Sessions come in through PopulateSessions, DisplayLines turns them into one
 * newline-separated string, and Print lays that string out in the element's print bounds with the
 * configured alignment, rotation, font scaling and border. Assigning a PrintType runs an action
 * instead of storing a new type: it opens the module picker, steps the rotation or toggles the
 * border, and each accepted change is followed by SetData. The constructors fill the default
 * settings and the print type list before any of this runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Threading;
using System.Windows.Forms;
using ZenveNo.DatabaseInterface;
using ZenveNo.PrintWizard.GeneralPrintElements.Data;
using ZenveNo.PrintWizard.GeneralPrintElements.GeneralElement;
using ZenveNo.PrintWizard.GeneralPrintElements.Properties;
using ZenveNo.PrintWizard.GeneralPrintElements.UI;
using ZenveNo.UI;
using ZenveNo.UI.Logic;
using ProjectInterface;
using Fonts = ZenveNo.UI.Fonts;
using Shapes = ZenveNo.UI.Shapes;

namespace ZenveNo.PrintWizard.GeneralPrintElements
{
    public class ProtocolName : PrintElementBase, IPrintable, IDisposable
    {
        #region PageElementType

        /// <summary>
        /// Hides the base property. The getter passes through, but the setter never stores the
        /// value, so setting an action type only runs that action. Null, "default" and names
        /// without a case do nothing.
        /// </summary>
        public new PageElementType PrintType
        {
            get => base.PrintType;
            set
            {
                if (value == null)
                {
                    return;
                }

                switch (value.Name)
                {
                    case "default":
                        break;
                    case "SelectModules":
                        SelectModules();
                        break;
                    case "Rotate":
                        // Steps through 0, 90, 180 and 270 and then back to 0. A value at or above
                        // 360 after the step is reset to 0, not reduced modulo 360.
                        ElementSettings.Rotation += 90;
                        if (ElementSettings.Rotation >= 360)
                        {
                            ElementSettings.Rotation = 0;
                        }

                        SetData();
                        break;
                    case "Border":
                        ElementSettings.Border = !ElementSettings.Border;
                        SetData();
                        break;
                }
            }
        }

        #endregion PageElementType

        /// <summary>
        /// Sessions to list, in the order given. PopulateSessions replaces the whole list, and the
        /// list is never null after construction.
        /// </summary>
        private readonly List<ISession> mSessionCollection;
        /// <summary>
        /// Font used for printing when set; when it is null, Print falls back to Fonts.Normal.
        /// </summary>
        private Font mTextFont;

        /// <summary>
        /// Builds a string format from the settings, then draws DisplayLines into the control's
        /// print bounds. designMode is not read.
        /// </summary>
        public void Print(Graphics content, IControl control, bool designMode)
        {
            content.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
            var format = new StringFormat(StringFormat.GenericTypographic) {Trimming = StringTrimming.None};
            format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
            if (!ElementSettings.Wrap)
            {
                format.FormatFlags |= StringFormatFlags.NoWrap;
            }

            format.FormatFlags |= StringFormatFlags.NoClip;
            // GenericTypographic starts with LineLimit set, so the XOR clears it. This lets a last
            // line that only partly fits still be drawn.
            format.FormatFlags ^= StringFormatFlags.LineLimit;
            // HorizontalAlignment 2 means centre and 1 means far side. Any other value, including
            // 0, means near side.
            if (ElementSettings.HorizontalAlignment == 2)
            {
                format.Alignment = StringAlignment.Center;
            }
            else if (ElementSettings.HorizontalAlignment == 1)
            {
                format.Alignment = StringAlignment.Far;
            }
            else
            {
                format.Alignment = StringAlignment.Near;
            }

            format.LineAlignment = StringAlignment.Near;

            var rectangle = Rectangle.Truncate(control.PrintBounds);

            // The rectangle is passed by ref, so the drawing below uses whatever bounds
            // Shapes.Rotate leaves in it.
            Shapes.Rotate(content, ref rectangle, ElementSettings.Rotation);

            var fontPrint = mTextFont ?? Fonts.Normal;
            var printText = DisplayLines;
            // With FitToSize on, the configured font is replaced by the font Shapes.ScaleFont
            // picks for the rectangle size and the whole text.
            if (ElementSettings.FitToSize)
            {
                fontPrint = Shapes.ScaleFont(content, 4, 500, rectangle.Size, printText,
                    fontPrint, format);
            }

            var text = printText;
            // Each segment between "~!|!~" separators is drawn into the same rectangle. Text with
            // no separator gives a single segment.
            var splitText = text.Split(new[] {"~!|!~"}, StringSplitOptions.None);

            var keepspacing = "";
            foreach (var line in splitText)
            {
                // A segment starting with "~!!!!~" is drawn gray with only its first character
                // removed. All other segments are drawn black, unchanged.
                var brush = line.StartsWith("~!!!!~")
                    ? Brushes.Gray
                    : Brushes.Black;
                var hanS = brush == Brushes.Gray
                    ? line.Substring(1, line.Length - 1)
                    : line;
                var printLine = keepspacing + hanS;

                // The text starts 5 units right of the rectangle's left edge but keeps the
                // rectangle's full width.
                content.DrawString(printLine, fontPrint, brush,
                    new RectangleF(rectangle.X + 5, rectangle.Y, rectangle.Width, rectangle.Height), format);
                // Each following segment gets one more leading space: the second starts with one
                // space, the third with two.
                keepspacing += " ";
            }

            if (ElementSettings.Border)
            {
                DrawBorder(content, rectangle);
            }
        }

        #region Constructors

        /// <summary>
        /// Sets the defaults first through the parameterless constructor, then copies in the
        /// sessions.
        /// </summary>
        public ProtocolName(IEnumerable<ISession> currentSessions)
            : this()
        {
            PopulateSessions(currentSessions);
        }

        public ProtocolName()
            : base()
        {
            mSessionCollection = new List<ISession>();
            PrintName = "ProtocolName";

            ElementSettings.CultureInfo = "";
            ElementSettings.UseCurrentCulture = true;
            ElementSettings.DateTimeFormat = DateTimeFormat.GeneralDateLongTime;
            ElementSettings.FitToSize = true;
            // 2047 is 2^11 - 1, so the mask starts with its low 11 bits all set.
            ElementSettings.Modules = 2047;
            SetData();

            PrintDisplayName = Resources.ProtocolName;
            SetPrintTypes = new PageElementTypeCollection(new[]
            {
                new PageElementType("ProtocolName", Resources.DisplayText, true),
                new PageElementType("SelectModules", Resources.Modules),
                new PageElementType("Border", Resources.Border),
                new PageElementType("Rotate", Resources.Rotate)
            });
            // Written through base so the hiding setter, which would only dispatch actions, is
            // bypassed and the display type becomes the current one.
            base.PrintType = GetPrintTypes[0];
        }

        #endregion Constructors

        #region Functions

        #region PopulateSessions

        /// <summary>
        /// A null sequence leaves the current list as it is. Otherwise the list is cleared and
        /// refilled, keeping any duplicates.
        /// </summary>
        protected void PopulateSessions(IEnumerable<ISession> sessions)
        {
            if (sessions == null)
            {
                return;
            }

            mSessionCollection.Clear();
            mSessionCollection.AddRange(sessions);
        }

        #endregion PopulateSessions

        #region PrintText

        private string DisplayLines
        {
            get
            {
                var format = DateSetup.GetFormat(ElementSettings.DateTimeFormat);
                var culture = ElementSettings.UseCurrentCulture
                    ? Thread.CurrentThread.CurrentCulture
                    : DateSetup.GetCultureInfo(ElementSettings.CultureInfo);
                var results = "";

                if (mSessionCollection != null)
                {
                    // Holds the module of the previously visited session. It starts at ModuleId
                    // value 0, so a first session whose module has that value also gets the
                    // marker.
                    var currMod = (ModuleId) 0;
                    foreach (var ses in mSessionCollection)
                    {
                        try
                        {
                            // VO sessions are skipped before currMod is updated, so they never
                            // affect the marker on the next session.
                            if (ses.Module == ModuleId.VO)
                            {
                                continue;
                            }

                            // The module's name is parsed as a Modules flag and tested against the
                            // mask. A name that Modules lacks throws ArgumentException, which
                            // skips the session without updating currMod.
                            if (((Modules) Enum.Parse(typeof(Modules), ses.Module.ToString()) &
                                 (Modules) ElementSettings.Modules) != 0)
                            {
                                var count = 0;

                                // Only whether Tests has any element matters. A session without
                                // tests is skipped, and currMod is then left unchanged as well.
                                foreach (var test in ses.Tests)
                                {
                                    count++;
                                }

                                if (count == 0)
                                {
                                    continue;
                                }

                                if (ses.Module == currMod)
                                {
                                    results += '\u0007';
                                }

                                results += ses.Name + Environment.NewLine;
                            }

                            // Also updated for sessions whose module is masked out, so the marker
                            // compares against the last session visited, not the last one printed.
                            currMod = ses.Module;
                        }
                        catch (ArgumentException)
                        {
                        }
                    }
                }

                return results;
            }
        }

        #endregion PrintText

        #region Get Module name

        private static string GetModuleName(ModuleId mod)
        {
            // The resource holds module names separated by "~!"; with fewer than 11 entries every
            // module gets an empty name.
            var modules = Resources.ModuleList.Split(new[] {"~!"}, StringSplitOptions.None);
            if (modules.Length < 11)
            {
                return "";
            }

            // Each module maps to a fixed entry of the split resource list, not in enum order. No
            // case reads entry 7, and modules without a case get an empty name.
            switch (mod)
            {
                case ModuleId.Hyb:
                    return modules[9];
                case ModuleId.AA:
                    return modules[0];
                case ModuleId.CS:
                    return modules[3];
                case ModuleId.FC:
                    return modules[4];
                case ModuleId.IEF:
                    return modules[1];
                case ModuleId.IM:
                    return modules[5];
                case ModuleId.LA:
                    return modules[2];
                case ModuleId.NA3:
                    return modules[8];
                case ModuleId.NC:
                    return modules[6];
                case ModuleId.VO:
                    return modules[10];
                default:
                    return "";
            }
        }

        #endregion Get Module name

        #region Select Modules

        /// <summary>
        /// Opens the module picker on the current mask with VO hidden. Only OK writes the chosen
        /// mask back and calls SetData; cancelling keeps the old mask.
        /// </summary>
        private void SelectModules()
        {
            var dlg = new ModuleSelector((Modules) ElementSettings.Modules);
            var debug = new List<Modules> {Modules.VO};
            dlg.HideModules(debug);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                ElementSettings.Modules = (int) dlg.GetModules;
                SetData();
            }
        }

        #endregion Select Modules

        #endregion Functions
    }
}
