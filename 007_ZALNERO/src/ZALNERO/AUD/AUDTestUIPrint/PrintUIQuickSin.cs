namespace ZALNERO.AUD.AUDTestUIPrint
{
    using ZALNERO.AUD.AUDData;
    using ZenveNo.GeneralSuiteAndModuleInterface;
    using ZenveNo.PrintWizard;
    using ZenveNo.UI;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// QuickSIN print section
    /// </summary>
    public class PrintUIQuickSin : PrintElementBase, IPrintable
    {
        /// <summary>
        /// Name of the page element
        /// </summary>
        private const string PageElementName = "AUD QuickSIN";

        /// <summary>
        /// Name of format text section
        /// </summary>
        private const string FormatText = "FormatText";

        /// <summary>
        /// Name of test text section
        /// </summary>
        private const string Quicksin = "QuickSIN";

        /// <summary>
        /// Name of page element type section
        /// </summary>
        private const string Rotate = "Rotate";

        /// <summary>
        /// Name of border section
        /// </summary>
        private const string Border = "Border";

        /// <summary>
        /// Data to be printed
        /// </summary>
        private List<string> _printData;

        /// <summary>
        /// All installed QuickSIN test list
        /// </summary>
        private List<QuickSinEntry> _quickSinSessionDataList;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Control showing the QuickSIN results
        /// </summary>
        private UI.QuickSinResults _quickSin_results;

        /// <summary>
        /// This pairs each result with its session's creation time, because QuickSinData is used
        /// here without its own date, and the date and time lines are printed from the session.
        /// </summary>
        private struct QuickSinEntry
        {
            public DateTime CreateDateTime;
            public QuickSinData QuickSinData;

            public QuickSinEntry(DateTime time, QuickSinData quickSinData)
            {
                this.CreateDateTime = time;
                this.QuickSinData = quickSinData;
            }
        }

        /// <summary>
        /// Initializes a new instance of the PrintUIQuickSin class.
        /// </summary>
        /// <param name="currentSessions">List of currently active sessions</param>
        public PrintUIQuickSin(IEnumerable<ZenveNo.DatabaseInterface.ISession> currentSessions)
            : this()
        {
            // The order matters. Sessions must be loaded before test data can be read from
            // SessionDataList, and the print lines must exist before they are pushed into the
            // results control.
            this.PopulateSessions(currentSessions);
            this.PopulateTestData(this.SessionDataList);
            this.PopulatePrintData();
        }

        /// <summary>
        /// Initializes a new instance of the PrintUIQuickSin class.
        /// </summary>
        public PrintUIQuickSin()
        {
            // Initialize return data and install data list
            this._printData = new List<string>();
            this._quickSinSessionDataList = new List<QuickSinEntry>();

            // Add component for screen painting
            this.InitializeComponent();

            // Set Print Name and Print Display Name
            this.PrintName = PrintUIQuickSin.PageElementName;
            this.PrintDisplayName = Properties.Resources.AUDQuickSin;
            this.ElementSettings.SpeechTableType = TableType.SRT;

            // The results control is taken out here and added back only by PopulatePrintData,
            // after its Values have been filled.
            this.Controls.Remove(this._quickSin_results);

            // Update the data in this control
            this.SetData();

            // There are several print section that can be printed for this variable.
            this.SetPrintTypes = new PageElementTypeCollection(
                new PageElementType[] 
                    { 
                        new PageElementType(Quicksin, Properties.Resources.AUDTable, true),
                        new PageElementType(FormatText, Properties.Resources.FormatText, false),
                        new PageElementType(Border, Properties.Resources.Border, false),
                        new PageElementType(Rotate, Properties.Resources.Rotate, false) 
                    });

            // This assigns through base.PrintType, which skips the command handling in the new
            // setter above. The default selection is therefore the table entry and does not
            // trigger a rotate or border toggle.
            base.PrintType = this.GetPrintTypes[0];
        }

        /// <summary>
        /// Gets or sets the print settings string
        ///     defines the print object configuration
        /// </summary>
        public new string PrintSettings
        {
            get 
            {
                return base.PrintSettings;
            }

            set
            {
                // Settings are reapplied only when the string differs, but the results are rebuilt
                // on every assignment, so assigning the same string still refreshes the printed
                // lines from the current sessions.
                if (value != base.PrintSettings)
                {
                    base.PrintSettings = value;
                    this.GetData();
                    this._quickSin_results.Font = this.Font;
                }
                
                this.PopulateTestData(this.SessionDataList);
                this.PopulatePrintData();
            }
        }

        /// <summary>
        /// Gets or sets the print variable
        /// </summary>
        public new PageElementType PrintType
        {
            get
            {
                return base.PrintType;
            }

            // This setter never stores the value in base.PrintType. Each assignment acts as a
            // one-shot command, so assigning Rotate twice turns the block twice and assigning
            // Border twice returns it to its starting state.
            set
            {
                if (value != null)
                {
                    switch (value.Name)
                    {
                        case Rotate:
                            // Rotation steps through 0, 90, 180 and 270, and then wraps back to 0.
                            // For example, starting from 270 the sum is 360, which resets to 0.
                            this.ElementSettings.Rotation += 90;
                            if (this.ElementSettings.Rotation >= 360)
                            {
                                this.ElementSettings.Rotation = 0;
                            }

                            this.SetData();
                            break;

                        case Border:
                            this.ElementSettings.Border = !this.ElementSettings.Border;
                            this.SetData();
                            break;

                        case FormatText:
                            this.DisplayFormatDialog();
                            break;

                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Abstract method for printing this container
        /// </summary>
        /// <param name="content">Graphic ready for this container to print on</param>
        /// <param name="controlRef">Reference control to print variable</param>
        /// <param name="designMode">Print while in design mode</param>
        public void Print(Graphics content, IControl controlRef, bool designMode)
        {
            // Smooth all graphics
            content.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // Truncate the floating point
            Rectangle drawingRect = Rectangle.Truncate(controlRef.PrintBounds);

            // Process rotation
            Shapes.Rotate(content, ref drawingRect, this.ElementSettings.Rotation);
            
            // Set the new size if rotation occurred
            if (this.Size != drawingRect.Size)
            {
                // A 90 or 270 degree turn swaps width and height, so the control is resized to the
                // rotated rectangle before the labels are drawn.
                this.Size = drawingRect.Size;
            }

            // Use UI controls drawing loops
            this.Print(content, drawingRect);

            // Process border drawing
            if (this.ElementSettings.Border)
            {
                DrawBorder(content, drawingRect);
            }
        }

        /// <summary>
        /// Changes the speech audiometry table type for this page element
        /// </summary>
        private void DisplaySpeechTableType()
        {
            // Setup the form for displaying
            var speechTableType = new UI.SpeechTableType();
            speechTableType.TestType = this.ElementSettings.SpeechTableType;

            // Display the form
            if (speechTableType.ShowDialog() == DialogResult.OK)
            {
                // Changes apply only when the dialog returns OK. Cancelling leaves the table type
                // and the displayed data unchanged.
                this.ElementSettings.SpeechTableType = speechTableType.TestType;
                this.SetData();
                this.PopulatePrintData();
            }
        }

        /// <summary>
        /// Fill in test data for QuickSIN test variable
        /// </summary>
        /// <param name="session">List of sessions</param>
        protected void PopulateTestData(IEnumerable<Session> session)
        {
            // A null sequence returns before anything is cleared, so the previously built lines
            // stay in place.
            if (session == null)
            {
                return;
            }

            this.TestDataList.Clear();
            this._printData.Clear();
            this._quickSinSessionDataList.Clear();

            var earSides = new List<EarSide> 
            { 
                EarSide.Right, 
                EarSide.Left, 
                EarSide.Both 
            };

            // Sort all sessions by the latest time
            IEnumerable<Session> speechSessions = session.OrderByDescending(c => c.CreateDate);

            // Run through all session prepared
            foreach (var sessionData in speechSessions)
            {
                // ensure a specific order to the ear sides that is used
                foreach (var earSide in earSides)
                {
                    // Retrieve all speech data
                    foreach (QuickSinData quickData in sessionData.TestDataSet.QuickSinDataList)
                    {
                        this.TestDataList.Add(quickData);

                        // if this is the same ear side, add this ear side information
                        // to the list of speech audiometry 
                        if (quickData.EarSide == earSide)
                        {
                            this._quickSinSessionDataList.Add(
                                new QuickSinEntry(sessionData.CreateDate, quickData));
                        }
                    }
                }
            }

            // Go through the applicable speech session data
            foreach (QuickSinEntry sessionTestData in this._quickSinSessionDataList)
            {
                // Create the speech variable
                QuickSinData quickSin = sessionTestData.QuickSinData;

                // First line is date/time followed by ear side
                this._printData.Add(
                    sessionTestData.CreateDateTime.ToShortDateString() +
                    "   " +
                    sessionTestData.CreateDateTime.ToShortTimeString());

                // An ear side other than the three listed adds no line. The number of lines per
                // entry is then one fewer, so positions in _printData are not a fixed stride per
                // entry.
                switch (quickSin.EarSide)
                {
                    case EarSide.Right:
                        this._printData.Add(Properties.Resources.Right);
                        break;

                    case EarSide.Left:
                        this._printData.Add(Properties.Resources.Left);
                        break;

                    case EarSide.Both:
                        this._printData.Add(Properties.Resources.Binaural);
                        break;

                    default:
                        break;
                }

                // int.MinValue marks a missing score and prints a bare "SNR Unaided: N/A" line. A
                // value of -1 prints "N/A" but still adds the dB unit and the track count, for
                // example "N/A" + dB + ", 2 Tracks Unaided".
                if (quickSin.SNR != int.MinValue)
                {
                    this._printData.Add(
                        ((quickSin.SNR != -1) ? quickSin.SNR.ToString(System.Globalization.CultureInfo.CurrentCulture) : "N/A") +
                        Properties.Resources.dB + 
                        ", " + 
                        quickSin.CountNormalTracks +
                        " " +
                        ((quickSin.CountNormalTracks > 1) ? Properties.Resources.Tracks : Properties.Resources.Track) +
                        " Unaided");
                }
                else
                {
                    this._printData.Add("SNR Unaided: N/A");
                }

                // This follows the same rules as the unaided score: int.MinValue prints a bare N/A
                // line, and -1 prints N/A together with the unit and the aided track count.
                if (quickSin.SNRAided != int.MinValue)
                {
                    this._printData.Add(
                        ((quickSin.SNRAided != -1) ? quickSin.SNRAided.ToString(System.Globalization.CultureInfo.CurrentCulture) : "N/A") +
                        Properties.Resources.dB + 
                        ", " +
                        quickSin.CountAidedTracks +
                        " " +
                        ((quickSin.CountAidedTracks > 1) ? Properties.Resources.Tracks : Properties.Resources.Track) +
                        " Aided");
                }
                else
                {
                    this._printData.Add("SNR Aided: N/A");
                }
            }
        }

        /// <summary>
        /// Place _printData to the control to be print
        /// </summary>
        private void PopulatePrintData()
        {
            // Clearing every child leaves the results control as the only child, so Print below
            // only walks that control's labels.
            this.Controls.Clear();

            this._quickSin_results.Values = this.GetDisplayStrings();
            this.Controls.Add(this._quickSin_results);
        }

        /// <summary>
        /// Gets the string array of all installed data
        /// </summary>
        /// <returns>string array of installed data</returns>
        private string[] GetDisplayStrings()
        {
            // Values receives a separate array, so later clearing of _printData does not empty
            // what the control already holds.
            return this._printData.ToArray();
        }

        /// <summary>
        /// Perform the drawing on the Graphics object for printing
        /// </summary>
        /// <param name="content">Graphic ready for this container to print on</param>
        /// <param name="rect">Recatangle to limit printing with</param>
        protected void Print(Graphics content, Rectangle rect)
        {
            foreach (Control control in GetControls(this))
            {
                if (control is ZenveNo.UI.Label)
                {
                    ZenveNo.UI.Label labelControl = (ZenveNo.UI.Label)control;

                    // Get the new x/y location
                    Point point = labelControl.Location;
                    // Label positions are relative to their parent. Offsetting by this control's
                    // location and then by the print rectangle gives page coordinates.
                    point.Offset(this.Location);
                    point.Offset(rect.Location);

                    // 'Filled' Rectangle bounds is right & bottom edges not drawn
                    if (labelControl.BackColor != Color.White)
                    {
                        // Labels with a non-white background are printed as gray-filled cells.
                        // White ones get only a gray outline instead.
                        content.FillRectangle(
                            Brushes.LightGray,
                            new Rectangle(
                                point,
                                labelControl.Size));
                    }
                    else
                    {
                        var bounds = new Rectangle(
                            point,
                            labelControl.Size);

                        // The outline grows by the left margin on every side; Margin.Left is used
                        // for both the horizontal and vertical amounts. A margin of 3 widens and
                        // heightens the box by 6.
                        bounds.Inflate(
                            labelControl.Margin.Left,
                            labelControl.Margin.Left);

                        content.DrawRectangle(
                            Pens.LightGray,
                            bounds);
                    }

                    // Copy the font as we are going to work with it.
                    Font font = new Font(
                        this.Font,
                        ((labelControl.Font.Bold || this.Font.Bold) ?
                            (this.Font.Style | FontStyle.Bold) :
                                this.Font.Style));

                    // append the Text
                    Shapes.DrawText(
                        content,
                        new Rectangle(
                            point,
                            labelControl.Size),
                        labelControl.Text,
                        font,
                        labelControl.TextAlign,
                        labelControl.ForeColor,
                        System.Drawing.Text.HotkeyPrefix.None,
                        true);
                }
            }
        }

        /// <summary>
        /// Release the IContainer components
        /// </summary>
        /// <param name="disposing">If it is currently being disposed</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintUIQuickSin));
            this._quickSin_results = new ZALNERO.AUD.AUDTestUIPrint.UI.QuickSinResults();
            this.SuspendLayout();
            // 
            // _quickSin_results
            // 
            resources.ApplyResources(this._quickSin_results, "_quickSin_results");
            this._quickSin_results.Name = "_quickSin_results";
            // 
            // PrintUIQuickSin
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._quickSin_results);
            this.Name = "PrintUIQuickSin";
            this.ResumeLayout(false);
        }
    }
}
