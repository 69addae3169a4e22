/*
 * Shows a dialog where a distortion level is set for each selected frequency, either by dragging a
 * marker on a log-frequency chart or by typing in the text box next to it. The constructor builds
 * the shared coordinate system first, then sets the localized texts, then adds one label, text box
 * and marker per frequency. These are kept in arrays at the same index as the frequency and level
 * lists. Dragging a marker copies the Y of every marker into the text boxes and the level list.
 * Leaving a text box, or pressing Reset All, parses all boxes back into markers and levels, and a
 * flag stops the marker handler during that pass.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZALNERO.HIT.HITCommon;
using ZenveNo.MelleFen;
using ZenveNo.UI;

namespace ZALNERO.HIT.SettingsUI
{
    public partial class SettingsHarmonicDistortionGraph : GradientForm
    {
        #region Private Members

        #region Userinterface
        // Form controls
        private ZenveNo.MelleFen.Chart theGraph;
        private Button OKButton;
        private Button CancelButton;
        private Button ResetAllButton;
        /// <summary>
        /// Parallel to markers, frequencies and distortionLevels: entry i of each belongs to the
        /// same frequency.
        /// </summary>
        private TextBox[] textBoxes;
        private ZenveNo.MelleFen.PointMarker[] markers;
        private List<int> frequencies;
        private List<double> distortionLevels;
        /// <summary>
        /// Set only while the text box handler moves markers, so that _OnMarkerMoved does nothing
        /// during that pass.
        /// </summary>
        private bool Blocked = false;
        /// <summary>
        /// The one coordinate system shared by the reference curve, every marker and the
        /// measurement bars.
        /// </summary>
        private ZenveNo.MelleFen.CoordinateSystem cs;
        /// <summary>
        /// Kept as fields so that one delegate instance is attached to every marker and one handler
        /// to every text box.
        /// </summary>
        private ZenveNo.MelleFen.MarkerMovedDelegate MarkerMovedDelegate;
        private EventHandler LeaveGotFocusEventHandler;
        private ZenveNo.MelleFen.BarCurve distortionCurveMeasurement;
        #endregion

        #region Others
        private HITTestTypes testType;
        /// <summary>
        /// Filled by SetMeasurementLimit: keys are measured bar frequencies rounded to int, values
        /// are the measured Y at those bars.
        /// </summary>
        private Dictionary<int, double> model = new Dictionary<int, double>();
        private Dictionary<int, double> deviceModel = new Dictionary<int, double>();
        #endregion

        #endregion

        #region Constructor
        /// <summary>
        /// Constructor for the Harmonic Distortion settings Graph dialog box.
        /// </summary>
        /// <param name="selectedFrequencies">Frequencies, that were chosen for the 
        /// harmonic distortion test in the settings</param>
        /// <param name="startDistortions">Initial distortion levels</param>
        public SettingsHarmonicDistortionGraph(List<int> selectedFrequencies, List<double> startDistortions, HITTestTypes testType) {
            InitializeComponent();
            MarkerMovedDelegate = new ZenveNo.MelleFen.MarkerMovedDelegate(_OnMarkerMoved);
            LeaveGotFocusEventHandler = new System.EventHandler(OnLeaveGotFocusEventHandler);
            // Both arrays take their size from the frequency count. startDistortions must have at
            // least that many entries, or CreateGraph throws on distortionLevels[index].
            textBoxes = new TextBox[selectedFrequencies.Count];
            markers = new PointMarker[selectedFrequencies.Count];

            // The lists are stored by reference, not copied, so every edit in the dialog writes
            // straight into the caller's startDistortions list.
            this.frequencies = selectedFrequencies;
            this.distortionLevels = startDistortions;
            this.testType = testType;
            // The coordinate system must exist before CreateGraph, because each marker is assigned
            // cs there.
            CreateCoordinateSystem();
            LocalizeControls();
            CreateGraph();
        }
        #endregion

        #region Public Methods

        #region CreateGraph
        /// <summary>
        /// Sets the localized texts of the dialog and its controls.
        /// </summary>
        private void LocalizeControls() {
            // Window title and Y label depend on the test type: IMD gets the IMD texts, and any
            // other type gets the THD texts.
            if (testType == HITTestTypes.IMD) {
                this.Text = Properties.Resource.textIntermolulationDistortionSettings;
                label2.Text = HITCommon.Properties.Resource.textPercentIMD;
            } else {
                this.Text = Properties.Resource.textHarmonicDistortionSettings;
                this.label2.Text = HITCommon.Properties.Resource.textPercentTHD;
            }
            label1.Text = ZALNERO.HIT.SettingsUI.Properties.Resource.textFrequency;
            this.CancelButton.Text = Properties.Resource.textCancel;
            this.OKButton.Text = Properties.Resource.textOk;
            this.ResetAllButton.Text = Properties.Resource.textResetAll;
        }

        private void CreateGraph() {
            int index = 0;
            // index follows the loop position, so row i uses frequencies[i], distortionLevels[i],
            // textBoxes[i] and markers[i].
            foreach (int freq in this.frequencies) {
                Label textLabel = new Label();
                textLabel.Text = freq.ToString() + Hack.Resource.DirectCast(null, 28230) + ZALNERO.HIT.HITCommon.Properties.Resource.textHz;
                // Rows are 30 pixels apart and the label sits 5 pixels below its box. For index 2,
                // the label is at y 155 and the box at y 150.
                textLabel.Location = new Point(800, 95 + index * 30);
                textLabel.Size = new Size(50, 14);

                TextBox textBox = new TextBox();
                textBox.Text = distortionLevels[index].ToString(Hack.Resource.DirectCast(null, 28236));
                textBox.Location = new Point(870, 90 + index * 30);
                textBox.Size = new Size(50, 26);
                textBox.Leave += LeaveGotFocusEventHandler;
                textBoxes[index] = textBox;

                Controls.Add(textLabel);
                Controls.Add(textBox);

                PointMarker pointMarker = theGraph.NewPointMarker(false, true, ContentAlignment.MiddleCenter);
                pointMarker.CoordinateSystem = cs;
                // The marker starts at the frequency in Hz on the X axis and at the start level on
                // the Y axis.
                pointMarker.Position = new XYPoint(Convert.ToDouble(freq), distortionLevels[index]);
                // Lists the Y positions the marker may take: half steps from 0 to 11, which is the
                // Y axis range set in CreateCoordinateSystem.
                pointMarker.SetValidYPositions(new double[] { 0, 0.5, 1, 1.5, 2, 2.5, 3, 3.5, 4, 4.5, 5, 5.5, 6, 6.5, 7, 7.5, 8, 8.5, 9, 9.5, 10, 10.5, 11 });
                pointMarker.PointSize = 8;
                pointMarker.PointType = ZenveNo.MelleFen.PointType.Rectangle;
                theGraph.AddMarker(pointMarker);
                markers[index] = pointMarker;

                // The handler is attached only after the marker is in the chart and stored in
                // markers, because the handler reads markers by index.
                pointMarker.MarkerMoved += MarkerMovedDelegate;
                index++;
            }
        }
        #endregion

        #region CreateCoordinateSystem
        /// <summary>
        /// Creates the Graph for the Limits:
        /// 
        /// CoordinateSystem and gridlines,
        /// XAxis attributes.
        /// 
        /// </summary>
        private void CreateCoordinateSystem() {
            LineCurve referenceCurve = theGraph.NewCurve<LineCurve>();

            cs = theGraph.NewCoordinateSystem();
            double[] yPositions = new double[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 };
            cs.XAxis.Logarithmic = true;
            cs.XAxis.Logarithmic = true;
            // The X axis runs logarithmically from 100 to 12000. Grid lines and custom labels are
            // placed at the octave points from 125 to 8000 and at 10000.
            cs.XAxis.Min = 100;
            cs.XAxis.Max = 12000;
            cs.XAxis.SetUnits(Properties.Resource.textKiloHz, 1);
            cs.XAxis.Logarithmic = true;
            cs.XAxis.LabelFormat = Hack.Resource.DirectCast(null, 28244);
            cs.XAxis.OrderIndex = -1;
            cs.XAxis.AddCustomLabel(125, Hack.Resource.DirectCast(null, 28250));
            cs.XAxis.AddCustomLabel(250, Hack.Resource.DirectCast(null, 28262));
            cs.XAxis.AddCustomLabel(500, Hack.Resource.DirectCast(null, 28272));
            cs.XAxis.AddCustomLabel(1000, Hack.Resource.DirectCast(null, 28280));
            cs.XAxis.AddCustomLabel(2000, Hack.Resource.DirectCast(null, 28286));
            cs.XAxis.AddCustomLabel(4000, Hack.Resource.DirectCast(null, 28292));
            cs.XAxis.AddCustomLabel(8000, Hack.Resource.DirectCast(null, 28298));
            cs.XAxis.AddCustomLabel(10000, Hack.Resource.DirectCast(null, 28304));
            cs.XAxis.AddGridLines(LineStyle.Solid, 125, 250, 500, 1000, 2000, 4000, 8000, 10000);
            cs.YAxis.UnitTextPosition = ZenveNo.MelleFen.UnitTextPlacement.TopOverflow;
            // Y runs from 0 to 11 with a dashed grid line at each whole step.
            cs.YAxis.Min = 0;
            cs.YAxis.Max = 11;
            cs.YAxis.AddGridLines(LineStyle.Dash, yPositions);
            cs.YAxis.AddMultipleLabels(5, yPositions);

            if (testType == HITTestTypes.IMD) {
                cs.YAxis.SetUnits(HITCommon.Properties.Resource.textPercentIMD, 1);
            } else {
                cs.YAxis.SetUnits(HITCommon.Properties.Resource.textPercentTHD, 1);
            }

            referenceCurve.CoordinateSystem = cs;
            referenceCurve.DataList.Add(new XYPoint(0.125, -10)); //add 2 points outside the graph to avoid graphic zooming
            referenceCurve.DataList.Add(new XYPoint(0.250, -3 )); 
            theGraph.AddCurve(1, referenceCurve);
            theGraph.UpdateUi();
        }
        #endregion

        #region OnButtonClicked
        /// <summary>
        /// OK and Cancel both only close the form. The caller tells them apart by the DialogResult
        /// set on each button. Closing does not undo edits already written to distortionLevels.
        /// </summary>
        private void OnOKButtonClicked(object sender, EventArgs e) {
            this.Close();
        }

        private void OnCancelButtonClicked(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Puts every level back to 10 %, the default the callers give a frequency without a
        /// limit. The text boxes are read back as when one of them loses focus.
        /// </summary>
        private void OnResetAllButtonClicked(object sender, EventArgs e) {
            foreach (TextBox tb in textBoxes) {
                // Writes the same text into every box. The handler call below then moves each
                // marker to 10 and stores 10 in each level.
                tb.Text = 10.ToString();
            }
            OnLeaveGotFocusEventHandler(sender, e);
        }
        #endregion

        #region OnMarkerMoved
        private void _OnMarkerMoved(XYPoint newPosition) {
            // The moved position is not used. Every marker is read again, so all boxes and levels
            // match the chart after any drag.
            if (Blocked) return;
            int i = 0;
            foreach (TextBox tb in textBoxes) {
                tb.Text = markers[i].Position.Y.ToString(Hack.Resource.DirectCast(null, 28312));
                // Entry i of the caller's level list is overwritten here with the marker's Y
                // value.
                distortionLevels[i] = markers[i].Position.Y;
                i++;
            }
        }
        #endregion

        #region OnTextboxFocusLost
        private void OnLeaveGotFocusEventHandler(object sender, EventArgs e) {
            // Setting marker positions in the loop below could report marker moves. The flag makes
            // _OnMarkerMoved ignore them, so the boxes being read are not overwritten mid-pass.
            Blocked = true;
            for (int i = 0; i < textBoxes.Length; i++) {
                try {
                    // Parses with the current culture. An empty or non-numeric box throws
                    // FormatException. The parsed value is stored as typed, without the half-step
                    // list or the 0–11 range.
                    double yVal = Convert.ToDouble(textBoxes[i].Text);
                    double xVal = markers[i].Position.X;
                    markers[i].Position = new XYPoint(xVal, yVal);
                    distortionLevels[i] = yVal;
                } catch (FormatException) {
                    // On bad input, the box falls back to the marker's current Y and the level is
                    // left unchanged.
                    textBoxes[i].Text = markers[i].Position.Y.ToString();
                }
            }
            Blocked = false;
            // Redraws once after all markers are moved, not once per box.
            theGraph.UpdateUi();
        }
        #endregion

        #region OnShown
        private void OnFormShown(object sender, EventArgs e) {
        }
        #endregion

        #endregion

        #region Public Properties

        #region DistortionLevels
        /// <summary>
        /// Limit Graph:
        /// 
        /// being of the type List of double.
        /// Represents the distortion levels
        /// shown in the limit graph.
        /// </summary>
        public List<double> DistortionLevels {
            get {
                // Returns the same list the dialog edits, which is the one passed to the
                // constructor.
                return this.distortionLevels;
            }
        }
        #endregion

        #region Frequencies
        /// <summary>
        /// Limit Graph:
        /// 
        /// being of the type List of int.
        /// Represents the frequencies
        /// shown in the limit graph.
        /// </summary>
        public List<int> Frequencies {
            get {
                return this.frequencies;
            }
        }

        #endregion

        #endregion

        #region Methods

        public void SetMeasurementLimit(IList<XYPoint> curve) {
            // Each call creates and adds a new bar curve. The field keeps only the latest one.
            distortionCurveMeasurement = theGraph.NewCurve<BarCurve>();
            foreach (XYPoint xy in curve) {
                // Each measured point is paired with a point of the same X at 0 in DataList.
                distortionCurveMeasurement.DataList.Add(new XYPoint(xy.X, 0));
                distortionCurveMeasurement.DataList2.Add(xy);
            }
            distortionCurveMeasurement.CoordinateSystem = cs;
            distortionCurveMeasurement.Color = Color.Black;
            distortionCurveMeasurement.BarWidth = 2;
            theGraph.AddCurve(distortionCurveMeasurement);

            // Each selected frequency is matched to the nearest measured bar. The scan keeps the
            // last bar below the frequency and takes the first bar at or above it. Example: bars
            // at 900 and 1200 with frequency 1000 pick 900, since 1200-1000 is not less than
            // 1000-900. A tie goes to the lower bar. If no bar reaches the frequency, nothing is
            // added for it. An empty curve throws on DataList2[0]. Two frequencies that map to the
            // same bar share one entry.
            model.Clear();
            foreach (int i in frequencies) {
                // If the first bar already reaches the frequency, last and xy are the same point.
                // The test d < −d then fails for d ≥ 0, and the else branch stores that first bar.
                XYPoint last = distortionCurveMeasurement.DataList2[0];
                foreach (XYPoint xy in distortionCurveMeasurement.DataList2) {
                    if (xy.X >= i) {
                        if (xy.X - i < i - last.X) {
                            // Convert.ToInt32 rounds to the nearest integer with ties to even, so
                            // a bar at 1000.5 is stored under key 1000.
                            model[Convert.ToInt32(xy.X)] = xy.Y;
                        } else {
                            model[Convert.ToInt32(last.X)] = last.Y;
                        }
                        break;
                    }
                    last = xy;
                }
            }
        }
        #endregion

    }
}
