/*
 * Prints four MLD graphs side by side as one page element. The constructor builds a four-column
 * table of graph controls and gives each a test frequency from a new Protocol. The public Print
 * fits the element to the print bounds and loads MLD records from the session data when none are
 * held. It then moves the graphs to the records' frequencies, attaches one chart renderer per
 * matching record and passes to the private Print, which renders each graph to a bitmap and draws
 * them across the page. InitializeGraphs must run before renderers are attached, because every
 * renderer and the white background use the coordinate system it creates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Text;

using ZALNERO.AUD.AUDTestUIPrint.Properties;
using ZALNERO.AUD.SettingsData;
using ZenveNo.PrintWizard;
using ZALNERO.AUD.AUDData;
using ZALNERO.AUD.AUDCommon.ViewControls;
using ZALNERO.AUD.TestUI;
using PlotItems;

using Resource=ZALNERO.AUD.AUDCommon.Resource;

namespace ZALNERO.AUD.AUDTestUIPrint
{
    /// <summary>
    /// Printable element showing the MLD graphs.
    /// </summary>
    [CLSCompliant(false)]
    public class PrintUIMLD : PrintElementBase, IPrintable
    {
        #region Component Designer generated code

        /// <summary>
        /// Table that lays the four graph controls out in columns 0 to 3; its column positions give
        /// each graph's horizontal offset when printing.
        /// </summary>
        private ZenveNo.UI.TableLayoutPanel tableLayoutPanel1;
        private TestMLDUIControl customMelleFen1;
        private TestMLDUIControl customMelleFen2;
        private TestMLDUIControl customMelleFen3;
        private TestMLDUIControl customMelleFen4;

        /// <summary>
        /// Places the four graph controls in columns 0 to 3 in order; the private Print takes each
        /// graph's draw offset from its control's Location, so it depends on this column order.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintUIMLD));
            this.tableLayoutPanel1 = new ZenveNo.UI.TableLayoutPanel();
            this.customMelleFen1 = new TestMLDUIControl();
            this.customMelleFen2 = new TestMLDUIControl();
            this.customMelleFen3 = new TestMLDUIControl();
            this.customMelleFen4 = new TestMLDUIControl();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.customMelleFen1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.customMelleFen2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.customMelleFen3, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.customMelleFen4, 3, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // customMelleFen1
            // 
            resources.ApplyResources(this.customMelleFen1, "customMelleFen1");
            this.customMelleFen1.Name = "customMelleFen1";
            // 
            // customMelleFen2
            // 
            resources.ApplyResources(this.customMelleFen2, "customMelleFen2");
            this.customMelleFen2.Name = "customMelleFen2";
            // 
            // customMelleFen3
            // 
            resources.ApplyResources(this.customMelleFen3, "customMelleFen3");
            this.customMelleFen3.Name = "customMelleFen3";
            // 
            // customMelleFen4
            // 
            resources.ApplyResources(this.customMelleFen4, "customMelleFen4");
            this.customMelleFen4.Name = "customMelleFen4";
            // 
            // PrintUIMLD
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "PrintUIMLD";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion Component Designer generated code

        #region Constructors

        public PrintUIMLD()
        {
            InitializeComponent();

            // Setup any common features of our printable control here
            PrintName = "MLD";
            PrintDisplayName = Resources.MaskingLevelDifference;
            // The PrintType setter acts only on the Border and Rotate entries; the MLD entry is
            // matched there but changes nothing.
            SetPrintTypes = new PageElementTypeCollection(new PageElementType[]
                {
                    new PageElementType("MLD", Resources.MaskingLevelDifference,true),
                    new PageElementType("Border",Resources.ToggleBorder,false),
                    new PageElementType("Rotate",Resources.Rotate,false)
                });

            // set the print type to the first one by default
            base.PrintType = GetPrintTypes[0];
			// These starting frequencies are replaced by the records' frequencies when the public
			// Print loads MLD data from the session list.
			Protocol p = new Protocol();
			customMelleFen1.TestFrequency = p.MLDSettings.TestFrequency1;
			customMelleFen2.TestFrequency = p.MLDSettings.TestFrequency2;
			customMelleFen3.TestFrequency = p.MLDSettings.TestFrequency3;
			customMelleFen4.TestFrequency = p.MLDSettings.TestFrequency4;
        }

        /// <summary>
        /// Chains to the parameterless constructor so the graph controls exist before the sessions
        /// are stored and the axes and white backgrounds are built.
        /// </summary>
        public PrintUIMLD(IEnumerable<ZenveNo.DatabaseInterface.ISession> currentSessions)
            : this()
        {
            PopulateSessions(currentSessions);
            InitializeGraphs();
        }

        #endregion Constructors

        #region IPrintable implementation

        /// <summary>
        /// One renderer per MLD record whose frequency matched a graph; updateData rebuilds each of
        /// them before a normal print.
        /// </summary>
        private readonly List<MldChartRenderer> curveEditors = new List<MldChartRenderer>();

        /// <summary>
        /// The setter treats a selection as a command rather than storing it, so the getter keeps
        /// returning whatever base.PrintType already holds.
        /// </summary>
        public new PageElementType PrintType
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return base.PrintType; }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                // A null selection is ignored, leaving border and rotation as they were.
                if (value == null)
                {
                    return;
                }
                switch (value.Name)
                {
                    case "Border":
                        this.ElementSettings.Border = !this.ElementSettings.Border;
                        SetData();
                        break;
                    case "Rotate":
                        // Rotation moves in 90-degree steps and wraps: 270 plus 90 gives 360,
                        // which resets to 0, so it cycles 0, 90, 180, 270.
                        ElementSettings.Rotation += 90;
                        if (ElementSettings.Rotation >= 360)
                        {
                            ElementSettings.Rotation = 0;
                        }
                        SetData();
                        break;
                    case "MLD":
                        break;
                }
            }
        }

        /// <summary>
        /// Design mode rebuilds empty axes without data, while a normal print rebuilds the existing
        /// renderers' curves before the four graphs are captured.
        /// </summary>
        protected new void Print(Graphics content, Rectangle rect, bool designMode)
        {
            if (designMode)
            {
                InitializeGraphs();
            }
            else
            {
                updateData();
            }
            _graphImage1 = null;
            _graphImage2 = null;
            _graphImage3 = null;
            _graphImage4 = null;
            // Each graph is rendered at full height and a quarter of the width; an 800-pixel rect
            // gives 200 pixels each, with integer division dropping any remainder.
            Rectangle l = rect;
            l.Width = rect.Width / 4;

            // The bitmaps are cleared above and re-rendered on each print, so the image always
            // reflects the current graph data.
            if (_graphImage1 == null)
            {
                _graphImage1 = (Bitmap)this.customMelleFen1.RenderForPrint(l);
            }
            else if (_graphImage1.Height != this.customMelleFen1.Height || _graphImage1.Width != this.customMelleFen1.Width)
            {
                _graphImage1 = (Bitmap)this.customMelleFen1.RenderForPrint(l);
            }

            if (_graphImage2 == null)
            {
                _graphImage2 = (Bitmap)this.customMelleFen2.RenderForPrint(l);
            }
            else if (_graphImage2.Height != this.customMelleFen2.Height || _graphImage2.Width != this.customMelleFen2.Width)
            {
                _graphImage2 = (Bitmap)this.customMelleFen2.RenderForPrint(l);
            }

            if (_graphImage3 == null)
            {
                _graphImage3 = (Bitmap)this.customMelleFen3.RenderForPrint(l);
            }
            else if (_graphImage3.Height != this.customMelleFen3.Height || _graphImage3.Width != this.customMelleFen3.Width)
            {
                _graphImage3 = (Bitmap)this.customMelleFen3.RenderForPrint(l);
            }

            if (_graphImage4 == null)
            {
                _graphImage4 = (Bitmap)this.customMelleFen4.RenderForPrint(l);
            }
            else if (_graphImage4.Height != this.customMelleFen4.Height || _graphImage4.Width != this.customMelleFen4.Width)
            {
                _graphImage4 = (Bitmap)this.customMelleFen4.RenderForPrint(l);
            }

            // The first graph sits at the rect's corner; the others are shifted right by their
            // control's X position in the table, with no vertical shift.
            Point drawto = rect.Location;
            content.DrawImage(_graphImage1, drawto);

            drawto = rect.Location;
            // Control locations come from the table layout after the public Print has resized this
            // element to the rect, so the images line up with the columns.
            Point offset = this.customMelleFen2.Location;
            drawto.Offset(offset.X, 0);
            content.DrawImage(_graphImage2, drawto);

            drawto = rect.Location;
            offset = this.customMelleFen3.Location;
            drawto.Offset(offset.X, 0);
            content.DrawImage(_graphImage3, drawto);

            drawto = rect.Location;
            offset = this.customMelleFen4.Location;
            drawto.Offset(offset.X, 0);
            content.DrawImage(_graphImage4, drawto);
        }

        private Bitmap _graphImage1;
        private Bitmap _graphImage2;
        private Bitmap _graphImage3;
        private Bitmap _graphImage4;

        public new void Print(System.Drawing.Graphics content, ZenveNo.PrintWizard.IControl controlRef, bool designMode)
        {
            // These settings apply to everything drawn on this Graphics afterwards, including the
            // border.
            content.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
            content.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // PrintBounds is truncated to whole pixels, so fractional edges are dropped.
            Rectangle rect = System.Drawing.Rectangle.Truncate(controlRef.PrintBounds);

            // The rect is passed by reference, so the rotation call can change it, and all sizing
            // and drawing below use the result.
            ZenveNo.UI.Shapes.Rotate(content, ref rect, this.ElementSettings.Rotation);

            // Resizing the element makes the table lay the graph controls out for this print area
            // before their locations are read.
            this.Size = new Size(rect.Width, rect.Height);

            if (designMode)
            {
                Print(content, rect, true);
            }
            else if (this.TestDataList.Count <= 0)
            {
                // When no records are held yet, MLD records are loaded from the base session list.
                GetTestDataFromSession(base.SessionDataList);
                if (this.TestDataList.Count <= 0)
                {
                    // With no records even after loading, the graphs print as empty axes, the same
                    // as in design mode.
                    Print(content, rect, true);
                }
                else
                {
                    InitializeGraphs();
                    // Defaults for graphs without a record; the first four records, in list order,
                    // set the graph frequencies, so two records at 500 and 1000 give 500, 1000,
                    // 4000 and 8000.
                    int f1 = 1000;
                    int f2 = 2000;
                    int f3 = 4000;
                    int f4 = 8000;
                    if (this.TestDataList.Count >= 1) f1 = ((MLDData)TestDataList[0]).Frequency;
                    if (this.TestDataList.Count >= 2) f2 = ((MLDData)TestDataList[1]).Frequency;
                    if (this.TestDataList.Count >= 3) f3 = ((MLDData)TestDataList[2]).Frequency;
                    if (this.TestDataList.Count >= 4) f4 = ((MLDData)TestDataList[3]).Frequency;
                    int[] freqs = new int[] { f1, f2, f3, f4 };
                    // Frequencies must be set before renderers are attached, since
                    // SetDataOnEditors matches records against each control's TestFrequency.
                    SetEditors(freqs);
                    SetDataOnEditors();
                    Print(content, rect, false);
                }
            }
            else
            {
                // Records are already held, so only the existing renderers are rebuilt inside the
                // private Print.
                Print(content, rect, false);
            }

            // The border is drawn last so it lies on top of the graph images.
            if (ElementSettings.Border)
            {
                DrawBorder(content, rect);
            }
        }

        #endregion IPrintable implementation

        #region Private method

        /// <summary>
        /// A null list returns at once and keeps the current records; otherwise the list is cleared
        /// and refilled with every MLD record of every session, in order.
        /// </summary>
        private void GetTestDataFromSession(IEnumerable<Session> session)
        {
            if (session == null)
            {
                return;
            }
            this.TestDataList.Clear();

            foreach (Session sess in session)
            {
                foreach (MLDData data in sess.TestDataSet.MLDDataSet)
                {
                    this.TestDataList.Add(data);
                }
            }   
        }

        /// <summary>
        /// Builds a renderer for each record whose frequency equals a graph's TestFrequency and
        /// appends it to curveEditors, which this method does not clear.
        /// </summary>
        private void SetDataOnEditors()
        {
            MldChartRenderer editor = null;
            foreach (TestData td in TestDataList)
            {
                // The reset keeps the previous record's renderer from being added again when this
                // record matches no graph.
                editor = null; // always set it to null first
                // The checks run in graph order and each match replaces the last, so if two graphs
                // share a frequency the higher-numbered graph gets the renderer.
                if (this.customMelleFen1.TestFrequency == ((MLDData)td).Frequency)
                { editor = new MldChartRenderer((MLDData)td, _graphXAxis, customMelleFen1.GraphObject); }
                if (this.customMelleFen2.TestFrequency == ((MLDData)td).Frequency)
                { editor = new MldChartRenderer((MLDData)td, _graphXAxis, customMelleFen2.GraphObject); }
                if (this.customMelleFen3.TestFrequency == ((MLDData)td).Frequency)
                { editor = new MldChartRenderer((MLDData)td, _graphXAxis, customMelleFen3.GraphObject); }
                if (this.customMelleFen4.TestFrequency == ((MLDData)td).Frequency)
                { editor = new MldChartRenderer((MLDData)td, _graphXAxis, customMelleFen4.GraphObject); }

                // Records whose frequency matches no graph are skipped.
                if (editor != null)
                {
                    this.curveEditors.Add(editor);
                }
            }
        }

        /// <summary>
        /// Rebuilds the curves of every attached renderer; with none attached the graphs keep only
        /// their axes and white background.
        /// </summary>
        private void updateData()
        {
            foreach (MldChartRenderer ce in curveEditors)
            {
                ce.RebuildGraph();
            }
        }

        /// <summary>
        /// Expects at least four entries, one per graph in column order; a shorter array throws
        /// IndexOutOfRangeException.
        /// </summary>
        private void SetEditors(int[] f)
        {
            this.customMelleFen1.TestFrequency = f[0];
            this.customMelleFen2.TestFrequency = f[1];
            this.customMelleFen3.TestFrequency = f[2];
            this.customMelleFen4.TestFrequency = f[3];
        }

        /// <summary>
        /// Coordinate system shared by all four graphs and every renderer, replaced on each
        /// InitializeGraphs call.
        /// </summary>
        private ZenveNo.MelleFen.CoordinateSystem _graphXAxis;
        /// <summary>
        /// White filled background curve, kept so the next InitializeGraphs can remove it from the
        /// graphs before adding a new one.
        /// </summary>
        private ZenveNo.MelleFen.FilledCurve _graphGeneAxisWhite;

        /// <summary>
        /// Creates a fresh coordinate system and a new white background on each call, and gives
        /// each of the four graphs the same background and title.
        /// </summary>
        private void InitializeGraphs()
        {
            _graphXAxis = this.customMelleFen1.GraphObject.NewCoordinateSystem();
            InitializeXAxis(_graphXAxis);

            // Removing the previous background first keeps repeated calls from stacking several
            // fills on each graph.
            if (_graphGeneAxisWhite != null)
            {
                this.customMelleFen1.GraphObject.RemoveCurve(_graphGeneAxisWhite);
                this.customMelleFen2.GraphObject.RemoveCurve(_graphGeneAxisWhite);
                this.customMelleFen3.GraphObject.RemoveCurve(_graphGeneAxisWhite);
                this.customMelleFen4.GraphObject.RemoveCurve(_graphGeneAxisWhite);
            }

            // The fill lies between a lower line at the Y axis Min and an upper line at its Max,
            // across the full X range, so it covers the whole plot area.
            _graphGeneAxisWhite = this.customMelleFen1.GraphObject.NewCurve<ZenveNo.MelleFen.FilledCurve>();
            _graphGeneAxisWhite.CoordinateSystem = _graphXAxis;
            _graphGeneAxisWhite.DataList.Add(new ZenveNo.GeneralSuiteAndModuleInterface.XYPoint(_graphXAxis.XAxis.Min, _graphXAxis.YAxis.Min));
            _graphGeneAxisWhite.DataList.Add(new ZenveNo.GeneralSuiteAndModuleInterface.XYPoint(_graphXAxis.XAxis.Max, _graphXAxis.YAxis.Min));
            _graphGeneAxisWhite.DataList2.Add(new ZenveNo.GeneralSuiteAndModuleInterface.XYPoint(_graphXAxis.XAxis.Min, _graphXAxis.YAxis.Max));
            _graphGeneAxisWhite.DataList2.Add(new ZenveNo.GeneralSuiteAndModuleInterface.XYPoint(_graphXAxis.XAxis.Max, _graphXAxis.YAxis.Max));
            _graphGeneAxisWhite.Color = System.Drawing.Color.White;
            _graphGeneAxisWhite.Color2 = System.Drawing.Color.White;

            // The same curve object and coordinate system are added to all four graphs, so a
            // change to either shows on every graph.
            this.customMelleFen1.GraphObject.AddCurve(-5, _graphGeneAxisWhite);
            this.customMelleFen1.GraphObject.ShowCoordinateSystems = true;
            this.customMelleFen1.Title = Resource.speechFrequency;

            this.customMelleFen2.GraphObject.AddCurve(-5, _graphGeneAxisWhite);
            this.customMelleFen2.GraphObject.ShowCoordinateSystems = true;
            this.customMelleFen2.Title = Resource.speechFrequency;

            this.customMelleFen3.GraphObject.AddCurve(-5, _graphGeneAxisWhite);
            this.customMelleFen3.GraphObject.ShowCoordinateSystems = true;
            this.customMelleFen3.Title = Resource.speechFrequency;

            this.customMelleFen4.GraphObject.AddCurve(-5, _graphGeneAxisWhite);
            this.customMelleFen4.GraphObject.ShowCoordinateSystems = true;
            this.customMelleFen4.Title = Resource.speechFrequency;
        }

        /// <summary>
        /// Sets up both axes with fixed custom labels and grid lines, after clearing any labels
        /// already present.
        /// </summary>
        private static void InitializeXAxis(ZenveNo.MelleFen.CoordinateSystem cs)
        {
            cs.XAxis.ClearLabels();
            cs.YAxis.ClearLabels();

            // The X range of 0 to 12 holds the three labelled positions 1, 6 and 11, spaced 5
            // apart.
            cs.XAxis.Min = 0;
            cs.XAxis.Max = 12;
            cs.XAxis.SetUnits("", 1);
            cs.XAxis.Logarithmic = false;
            cs.XAxis.LabelFormat = "0";
            cs.XAxis.UsePadding = false;

            cs.XAxis.AddCustomLabel(1, "C1", 4);
            cs.XAxis.AddCustomLabel(6, "C2", 4);
            cs.XAxis.AddCustomLabel(11, "C3", 4);
            cs.XAxis.AddGridLines(ZenveNo.MelleFen.LineStyle.None , new double[] { 1, 6, 11 });
            cs.XAxis.OrderIndex = -1;

            // Min is 122 and Max is -12, so the Y range is given in reverse; the labels from -10
            // to 120 all fall inside it.
            cs.YAxis.Min = 122;
            cs.YAxis.Max = -12;
            cs.YAxis.SetUnits(AUDCommon.Resource.textdB, 1);
            cs.YAxis.Logarithmic = false;
            cs.YAxis.LabelFormat = "0";

            cs.YAxis.AddCustomLabel(-10, "-10", 4);
            cs.YAxis.AddCustomLabel(0, "0", 4);
            cs.YAxis.AddCustomLabel(10, "10", 4);
            cs.YAxis.AddCustomLabel(20, "20", 4);
            cs.YAxis.AddCustomLabel(30, "30", 4);
            cs.YAxis.AddCustomLabel(40, "40", 4);
            cs.YAxis.AddCustomLabel(50, "50", 4);
            cs.YAxis.AddCustomLabel(60, "60", 4);
            cs.YAxis.AddCustomLabel(70, "70", 4);
            cs.YAxis.AddCustomLabel(80, "80", 4);
            cs.YAxis.AddCustomLabel(90, "90", 4);
            cs.YAxis.AddCustomLabel(100, "100", 4);
            cs.YAxis.AddCustomLabel(110, "110", 4);
            cs.YAxis.AddCustomLabel(120, "120", 4);
            // Grid lines sit at the same fourteen values as the Y labels, from -10 to 120 in steps
            // of 10.
            cs.YAxis.AddGridLines(ZenveNo.MelleFen.LineStyle.None , new double[] { -10, 0, 10, 20, 30, 40, 50, 60, 70, 80, 90, 100, 110, 120 });
        }
#endregion private method
    }
}
