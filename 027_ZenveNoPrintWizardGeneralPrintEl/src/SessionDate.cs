/*
 * Prints, as one text element, a line for each session with a selected module, giving the module's
 * name and the session's creation date. Sessions come in through PopulateSessions. DisplayLines
 * reads the date format and culture from the settings and builds the text, and Print draws that
 * text into the element's bounds with the configured alignment, rotation, font and border.
 * Assigning a PrintType runs an action rather than storing it. The Setup dialog edits font,
 * fitting, wrapping, culture and date format, the module picker edits the mask, and rotation and
 * border are stepped or toggled, with each accepted change followed by SetData.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Globalization;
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
    public class SessionDate : PrintElementBase, IPrintable, IDisposable
    {
        #region PageElementType

        /// <summary>
        /// The getter returns the base value, but the setter only dispatches on the name and never
        /// stores it. Null, "default" and names without a case leave everything unchanged.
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
                    case "Setup":
                        Setup();
                        break;
                    case "SelectModules":
                        SelectModules();
                        break;
                    case "Rotate":
                        // Cycles 0, 90, 180, 270 and then 0 again; any result of 360 or more is
                        // reset to 0.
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
        /// Sessions to print, in the order supplied; never null after construction.
        /// </summary>
        private readonly List<ISession> mSessionCollection;
        /// <summary>
        /// Only Setup sets this, when its dialog is accepted. Until then Print uses Fonts.Normal,
        /// even if ElementSettings.Font holds a stored font.
        /// </summary>
        private Font mTextFont;

        /// <summary>
        /// Lays out DisplayLines in the control's print bounds using the settings; designMode is
        /// not read.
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
            // Clears the LineLimit flag that GenericTypographic sets, so a partly fitting last
            // line is still drawn.
            format.FormatFlags ^= StringFormatFlags.LineLimit;
            // HorizontalAlignment 2 centres the text, 1 aligns it to the far side, and every other
            // value aligns it to the near side.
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

            // Rotate gets the rectangle by ref; the bounds used from here on are the ones it
            // leaves.
            Shapes.Rotate(content, ref rectangle, ElementSettings.Rotation);

            var fontPrint = mTextFont ?? Fonts.Normal;
            var printText = DisplayLines;
            // With FitToSize on, the font from Shapes.ScaleFont, chosen for the rectangle size and
            // the full text, replaces the configured one.
            if (ElementSettings.FitToSize)
            {
                fontPrint = Shapes.ScaleFont(content, 4, 500,
                    rectangle.Size, printText, fontPrint, format);
            }

            var text = printText;
            // The text is cut at each "~!|!~"; without one, the whole text is a single segment.
            var splitText = text.Split(new[] {"~!|!~"}, StringSplitOptions.None);

            var keepspacing = "";
            foreach (var line in splitText)
            {
                // Segments that start with "~!!!!~" are drawn gray with their first character
                // dropped; the rest are drawn black as they are.
                var brush = line.StartsWith("~!!!!~")
                    ? Brushes.Gray
                    : Brushes.Black;
                var hanS = brush == Brushes.Gray
                    ? line.Substring(1, line.Length - 1)
                    : line;
                var printLine = keepspacing + hanS;
                // Drawn at the rectangle's own position, with no left inset.
                content.DrawString(printLine, fontPrint, brush, rectangle, format);

                // Segment n is prefixed with n - 1 spaces.
                keepspacing += " ";
            }

            if (ElementSettings.Border)
            {
                DrawBorder(content, rectangle);
            }
        }

        #region Constructors

        public SessionDate(IEnumerable<ISession> currentSessions)
            : this()
        {
            PopulateSessions(currentSessions);
        }

        public SessionDate()
            : base()
        {
            mSessionCollection = new List<ISession>();
            PrintName = "SessionDate";

            ElementSettings.CultureInfo = "";
            ElementSettings.UseCurrentCulture = true;
            ElementSettings.DateTimeFormat = DateTimeFormat.GeneralDateLongTime;
            ElementSettings.FitToSize = true;
            // 2047 = 2^11 - 1, so the low 11 bits of the mask start out set.
            ElementSettings.Modules = 2047;
            SetData();

            PrintDisplayName = Resources.SessionDate;
            SetPrintTypes = new PageElementTypeCollection(new[]
            {
                new PageElementType("SessionDate", Resources.DisplayText, true),
                new PageElementType("Setup", Resources.EnterSetup),
                new PageElementType("SelectModules", Resources.Modules),
                new PageElementType("Border", Resources.Border),
                new PageElementType("Rotate", Resources.Rotate)
            });
            // Assigned through base, so the display type becomes current without running the
            // action switch in the hiding setter.
            base.PrintType = GetPrintTypes[0];
        }

        #endregion Constructors

        #region Functions

        #region PopulateSessions

        /// <summary>
        /// Null leaves the list untouched; otherwise its contents are replaced by the new sequence,
        /// duplicates included.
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
                // Both values are read on every call, so with UseCurrentCulture set, a change to
                // the thread's culture shows at the next print.
                var format = DateSetup.GetFormat(ElementSettings.DateTimeFormat);
                var culture = ElementSettings.UseCurrentCulture
                    ? Thread.CurrentThread.CurrentCulture
                    : DateSetup.GetCultureInfo(ElementSettings.CultureInfo);
                var results = "";

                if (mSessionCollection != null)
                {
                    // Module of the last visited session. It starts at ModuleId value 0, so a
                    // first session with that module value also gets an extra marker.
                    var currMod = (ModuleId) 0;
                    foreach (var ses in mSessionCollection)
                    {
                        try
                        {
                            // VO sessions are not skipped here; they print if their flag is in the
                            // mask. A module name missing from Modules throws ArgumentException,
                            // and the session is then skipped with currMod unchanged.
                            if (((Modules) Enum.Parse(typeof(Modules), ses.Module.ToString()) &
                                 (Modules) ElementSettings.Modules) != 0)
                            {
                                var count = 0;

                                // Sessions with no tests are skipped through continue, which also
                                // leaves currMod unchanged.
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

                                results += '\u0007' + GetModuleName(ses.Module) + '\u0007' +
                                           ses.CreateDate.ToString(format, culture) + Environment.NewLine;
                            }

                            // Updated even when the module is masked out, so the repeat check
                            // compares against the last session visited.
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
            // Fewer than 11 "~!"-separated entries gives empty names for all modules.
            var modules = Resources.ModuleList.Split(new[] {"~!"}, StringSplitOptions.None);
            if (modules.Length < 11)
            {
                return "";
            }

            // Modules map to fixed entries of the split resource list in an order of their own.
            // Entry 7 is never read, and modules without a case give an empty name.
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
        /// Opens the module picker on the current mask with its group box titled from resources. No
        /// module is hidden, and only OK stores the new mask and calls SetData.
        /// </summary>
        private void SelectModules()
        {
            var dlg = new ModuleSelector((Modules) ElementSettings.Modules);
            dlg.GroupBoxText = Resources.String_ShowDatesFrom;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                ElementSettings.Modules = (int) dlg.GetModules;
                SetData();
            }
        }

        #endregion Select Modules

        #region Setup

        /// <summary>
        /// Loads the current settings into the date dialog, with text wrapping disabled there. The
        /// stored font string is turned back into a Font, or Fonts.Normal is used when none is
        /// stored.
        /// </summary>
        private void Setup()
        {
            var dlg = new DateSetup();
            dlg.EnableTextWrap = false;
            dlg.TextFont = ElementSettings.Font != null
                ? Serializer.ToFont(ElementSettings.Font)
                : Fonts.Normal;
            dlg.FitToSize = ElementSettings.FitToSize;
            dlg.TextWrap = ElementSettings.Wrap;
            dlg.CultureInfo = ElementSettings.CultureInfo;
            dlg.UseCurrentCulture = ElementSettings.UseCurrentCulture;
            dlg.Format = ElementSettings.DateTimeFormat;
            // On OK every edited value is written back, with the font both serialized into the
            // settings and kept in mTextFont for Print, followed by one SetData call. Cancelling
            // changes nothing.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                ElementSettings.Font = Serializer.ToString(dlg.TextFont);
                ElementSettings.FitToSize = dlg.FitToSize;
                ElementSettings.Wrap = dlg.TextWrap;
                ElementSettings.UseCurrentCulture = dlg.UseCurrentCulture;
                mTextFont = dlg.TextFont;
                ElementSettings.DateTimeFormat = dlg.Format;
                ElementSettings.CultureInfo = dlg.CultureInfo;

                SetData();
            }
        }

        #endregion Setup

        #endregion Functions
    }
}
