/*
 * Prints the SISI values of an AUD session as a table element by drawing the label cells of an
 * embedded SISITable onto the print graphics. The parameterless constructor sets the element name,
 * a WR speech-table type and the print-type menu. The session constructor chains to it, builds the
 * table, registers the sessions, gathers each session's TestDataSet and loads the first set's SISI
 * strings into the table. Changing PrintSettings or confirming a new table type repeats that
 * gather-and-load sequence. Printing walks the Label controls, shading non-white header cells and
 * outlining the others before drawing their text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ZALNERO.AUD.AUDData;
using ZALNERO.AUD.AUDTestUIPrint.Properties;
using ZALNERO.AUD.AUDTestUIPrint.UI;
using ZenveNo.PrintWizard;
using ZenveNo.UI;
using ZenveNo.DatabaseInterface;

namespace ZALNERO.AUD.AUDTestUIPrint
{
    /// <summary>
    /// Summary description for PrintUISISI.
    /// </summary>
    public class PrintUISISI : PrintElementBase, IPrintable
    {
        #region Constant
        /// <summary>
        /// Names matched by PrintType's setter; SelectTypes has a case there but is not among the
        /// entries the constructor registers.
        /// </summary>
        private const string PageSettingKey = "default";
        private const string FormatTextPageObjectKey = "FormatText";
        private const string PrintPageObjectKey = "SISI";
        private const string RotationPageObjectKey = "Rotate";
        private const string TableSelectPageObjectKey = "SelectTypes";
        private const string BorderPageObjectKey = "Border";
        #endregion
        #region Disposable

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Only designer components are released here; disposal then continues in the base
            // class.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintUISISI));
            this.sisiTable = new ZALNERO.AUD.AUDTestUIPrint.UI.SISITable();
            this.SuspendLayout();
            // 
            // sisiTable
            // 
            resources.ApplyResources(this.sisiTable, "sisiTable");
            this.sisiTable.Name = "sisiTable";
            // 
            // PrintUISISI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.sisiTable);
            this.Name = "PrintUISISI";
            this.ResumeLayout(false);

        }
        #endregion
        #region Private Members

        /// <summary>
        /// Set only by the session constructor, so it stays null for an element built with the
        /// parameterless one; LoadTableData checks for that.
        /// </summary>
        private readonly IList<TestDataSet> testDataSets;
        private System.ComponentModel.IContainer components;
        private UI.SISITable sisiTable;
        
        #endregion

        /// <summary>
        /// ExtractTestPages runs only after the list exists, because it clears and refills that
        /// list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PrintUISISI(IEnumerable<ISession> currentSessions)
            : this()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            PopulateSessions(currentSessions);
            testDataSets = new List<TestDataSet>();

            ExtractTestPages();

            this.LoadTableData();
        }
        /// <summary>
        /// Starts with a WR speech-table type and calls SetData, then registers four print-type
        /// entries, with the table entry first as the current PrintType.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PrintUISISI()
            : base()
        {
            this.PrintName = PrintPageObjectKey;
            this.PrintDisplayName = Resources.SISI;

            this.ElementSettings.SpeechTableType = TableType.WR;
            this.SetData();

            this.SetPrintTypes = new PageElementTypeCollection(new PageElementType[] {
			    new PageElementType(PrintPageObjectKey, Resources.AUDTable, true),
			    new PageElementType(FormatTextPageObjectKey, Resources.FormatText, false),
			    new PageElementType(BorderPageObjectKey, Resources.Border, false),
			    new PageElementType(RotationPageObjectKey, Resources.Rotate, false )});
            base.PrintType = this.GetPrintTypes[0];
        }
        /// <summary>
        /// The setter reloads the settings with GetData only when the string differs, but it always
        /// regathers the data sets and refills the table, even for an unchanged value.
        /// </summary>
        public string PrintSettings
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.PrintSettings;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != base.PrintSettings)
                {
                    base.PrintSettings = value;
                    this.GetData();
                }

                ExtractTestPages();
                LoadTableData();
            }
        }


        /// <summary>
        /// Selecting an entry runs a command and does not store the value. SelectTypes opens the
        /// table-type dialog and FormatText the format dialog. Rotate steps the angle by 90,
        /// wrapping 360 to 0, and Border toggles the frame; both of these then call SetData.
        /// </summary>
        public ZenveNo.PrintWizard.PageElementType PrintType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.PrintType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != null)
                {
                    switch (value.Name)
                    {
                        case TableSelectPageObjectKey:
                            this.SelectType();
                            break;
                        case FormatTextPageObjectKey:
                            this.DisplayFormatDialog();
                            break;
                        case RotationPageObjectKey:
                            this.ElementSettings.Rotation += 90;
                            if (this.ElementSettings.Rotation >= 360)
                                this.ElementSettings.Rotation = 0;
                            this.SetData();
                            break;
                        case BorderPageObjectKey:
                            this.ElementSettings.Border = !this.ElementSettings.Border;
                            this.SetData();
                            break;
                        default:
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Unlike the report element, the element Size is matched after Shapes.Rotate has received
        /// rectFR by ref, so the table is laid out for the rectangle it is actually drawn into.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Print(Graphics content, ZenveNo.PrintWizard.IControl controlRef, bool designMode)
        {
            content.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
            content.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle rectFR = Rectangle.Truncate(controlRef.PrintBounds);
            Shapes.Rotate(content, ref rectFR, this.ElementSettings.Rotation);
            if (this.Size != rectFR.Size)
            {
                this.Size = rectFR.Size;
            }
            this.Print(content, rectFR);

            if (this.ElementSettings.Border)
            {
                DrawBorder(content, rectFR);
            }
        }

        /// <summary>
        /// Shows the table-type dialog preset to the current type. Only OK stores the choice, calls
        /// SetData and reloads the table, while any other result leaves everything as it was.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SelectType()
        {
            var selectTableFormat = new SpeechTableType();
            selectTableFormat.TestType = this.ElementSettings.SpeechTableType;
            if (selectTableFormat.ShowDialog() == DialogResult.OK)
            {
                this.ElementSettings.SpeechTableType = selectTableFormat.TestType;
                this.SetData();
                ExtractTestPages();
                LoadTableData();

            }
        }
        /// <summary>
        /// Rebuilds testDataSets from SessionDataList with one entry per session, in order; a null
        /// session list leaves the previous sets in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExtractTestPages()
        {
            if (this.SessionDataList == null)
            {
                return;
            }

            this.testDataSets.Clear();
            foreach (ZALNERO.AUD.AUDData.Session testSession in this.SessionDataList)
            {
                testDataSets.Add(testSession.TestDataSet);
            }
        }
        /// <summary>
        /// Fills the table from the first data set only; with no sets or an empty SISI list, the
        /// table keeps its current values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadTableData()
        {
            if (testDataSets == null)
            {
                return;
            }

            if (testDataSets.Count > 0)
            {
                TestDataSet testDataSet = testDataSets[0];
                IList<string> sisiData = testDataSet.GetSISIDataForPrint();
                string[] values = new string[sisiData.Count];
                if (values.Length > 0)
                {
                    sisiData.CopyTo(values, 0);
                    this.sisiTable.Values = values;
                }
            }
        }
        /// <summary>
        /// Draws each Label returned by GetControls, placing it at its own location offset by the
        /// element's location and by rect's location.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void Print(Graphics content, Rectangle rect)
        {
            foreach (var control in PrintElementBase.GetControls(this))
            {
                if (control is ZenveNo.UI.Label)
                {
                    var ctrl = (ZenveNo.UI.Label)control;
                    var controlRectFR = ctrl.Location;
                    controlRectFR.Offset(this.Location);
                    controlRectFR.Offset(rect.Location);

                    //shade the header cells by drawing the lightgray rect
                    if (ctrl.BackColor != Color.White)
                        content.FillRectangle(Brushes.LightGray, new Rectangle(controlRectFR, ctrl.Size));
                    else
                    {//draw a border r. 
                        // The outline grows by the left margin on both axes: with Margin.Left 3, a
                        // 60x20 cell at (10,10) is outlined as 66x26 at (7,7).
                        var tlrRectFR = new Rectangle(controlRectFR, ctrl.Size);
                        Padding margin = ctrl.Margin;
                        tlrRectFR.Inflate(margin.Left, ctrl.Margin.Left);
                        content.DrawRectangle(Pens.LightGray, tlrRectFR);
                    }
                    // The element's font family and size are used for every cell, and Bold is
                    // added when either the label's font or the element's font is bold.
                    var controlFontFR = new Font(this.Font,
                        (ctrl.Font.Bold || this.Font.Bold) ? this.Font.Style | FontStyle.Bold : this.Font.Style);
                    ZenveNo.UI.Shapes.DrawText(content, new Rectangle(controlRectFR, ctrl.Size), ctrl.Text, controlFontFR,
                        ctrl.TextAlign, ctrl.ForeColor, HotkeyPrefix.None, true);
                }
            }

        }
    }
}
