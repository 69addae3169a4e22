/*
 * Builds a printable speech table element for a print page from the speech records of the most
 * recent session. A constructor or the PrintSettings setter fills TestDataList from
 * SessionDataList through PopulateTestData. Disp then picks the word-recognition (WR) or SRT table
 * control by ElementSettings.SpeechTableType and fills it with a flat string array from
 * GetWRTableData or GetSRTTableData, which also set the PTA caption. The PrintType setter works as
 * a menu command: it opens dialogs, toggles the border or steps the rotation. At print time, Print
 * rotates the target rectangle, resizes the element to match and redraws each label of the child
 * tables onto the Graphics.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZALNERO.AUD.AUDData;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.PrintWizard;
using System.Linq;
using ZenveNo.DatabaseInterface;
using ZALNERO.AUD.AUDTestUI;

namespace ZALNERO.AUD.AUDTestUIPrint
{
    public partial class PrintUISpeechTable : PrintElementBase
    {
        #region --- Constructors ---

        /// <summary>
        /// Chains to the parameterless constructor first, so the table controls, default settings
        /// and print types exist before any data is loaded. Session data then flows through
        /// PopulateSessions into SessionDataList, PopulateTestData copies the latest session's
        /// speech records, and Disp fills the visible table.
        /// </summary>
        public PrintUISpeechTable(System.Collections.Generic.IEnumerable<ISession> currentSessions)
            : this()
        {
            PopulateSessions(currentSessions);
            PopulateTestData(this.SessionDataList);
            Disp();
        }

        /// <summary>
        /// Sets up an element with no data: WR is the default table type and the only table left
        /// showing, and the first print type becomes current.
        /// </summary>
        public PrintUISpeechTable()
        {
            InitializeComponent();
            PrintName = "AUD Speech Table";
            PrintDisplayName = ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.AUDSpeechTable;
            // WR matches the Normal display mode the designer gives the WR table, so the settings
            // and the shown control agree from the start.
            ElementSettings.SpeechTableType = TableType.WR;

            // InitializeComponent adds both tables; removing the SRT one keeps the control set in
            // line with the WR default until Disp swaps tables.
            Controls.Remove(speechTableSRT1);

            SetData();

            // Five menu entries, of which only the first is flagged true. Their Name strings must
            // match the cases in the PrintType setter, otherwise picking an entry does nothing.
            SetPrintTypes = new PageElementTypeCollection(new PageElementType[] {
                new PageElementType("Speech Table", ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.AUDTable, true)
                , new PageElementType("SelectTypes", ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.SelectType, false)
                , new PageElementType("FormatText", ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.FormatText, false)
                , new PageElementType("Border", ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.Border, false)
                , new PageElementType("Rotate", ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.Rotate, false)
            });

            // Assigns the base property directly, so the command switch in this class's PrintType
            // setter does not run during construction.
            base.PrintType = GetPrintTypes[0];
        }
        #endregion

        #region --- Properties ---

        /// <summary>
        /// Hides the base property so that assigning settings also reloads and redisplays the
        /// table.
        /// </summary>
        public string PrintSettings
        {
            get
            {
                return base.PrintSettings;
            }
            set
            {
                // Only a changed value is stored and run through GetData. The test data reload and
                // Disp below run on every assignment, even one equal to the current settings.
                if (value != base.PrintSettings)
                {
                    base.PrintSettings = value;
                    GetData();
                }
                PopulateTestData(this.SessionDataList);
                Disp();
            }
        }

        /// <summary>
        /// Hides the base property. The getter passes through, while the setter treats value.Name
        /// as a command and never stores value in base.PrintType.
        /// </summary>
        public PageElementType PrintType
        {
            get
            {
                return base.PrintType;
            }
            set
            {
                if (value == null) return;
                // Names not listed here, including "Speech Table", fall through and do nothing.
                switch (value.Name)
                {
                    case "SelectTypes":
                        {
                            DisplaySelectTypes();
                            break;
                        }
                    // Returns instead of breaking; nothing follows the switch, so the effect is
                    // the same.
                    case "FormatText":
                        {
                            DisplayFormatDialog();
                            return;
                        }
                    case "Border":
                        {
                            // Each selection flips the flag, so two selections restore the
                            // original state. Print reads the flag to decide whether to call
                            // DrawBorder.
                            ElementSettings.Border = !ElementSettings.Border;
                            SetData();
                            break;
                        }
                    case "Rotate":
                        {
                            //Rotate using a base of 90 degrees;
                            ElementSettings.Rotation += 90;
                            // Steps 0, 90, 180, 270 and back to 0. A stored value off the
                            // 90-degree grid also wraps: 45 goes to 135, 225, 315, then 405, which
                            // is at least 360 and resets to 0.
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
        #endregion

        #region --- Methods ---

        /// <summary>
        /// Draws the element onto the page. Rotate can change bounds through the ref argument, so
        /// the size check and drawing use the rotated rectangle. Labels are drawn first and the
        /// border last, so the border sits on top.
        /// </summary>
        public void Print(Graphics content, IControl controlRef, bool designMode)
        {
            content.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // Truncate drops the fractional part of the float bounds; for example, a width of
            // 120.9 becomes 120.
            Rectangle bounds = Rectangle.Truncate(controlRef.PrintBounds);
            ZenveNo.UI.Shapes.Rotate(content, ref bounds, ElementSettings.Rotation);

            // The element takes the size of the rotated bounds before its labels are drawn. The
            // size is only assigned when it differs.
            if (this.Size != bounds.Size)
            {
                this.Size = bounds.Size;
            }

            Print(content, bounds);

            if (ElementSettings.Border)
            {
                DrawBorder(content, bounds);
            }

        }

        /// <summary>
        /// Opens the table-type dialog with the current type preselected. Only OK stores the choice
        /// and rebuilds the table; Cancel leaves the settings and the display unchanged.
        /// </summary>
        void DisplaySelectTypes()
        {
            UI.SpeechTableType speechTableTypeDialog = new UI.SpeechTableType();

            speechTableTypeDialog.TestType = ElementSettings.SpeechTableType;

            if (speechTableTypeDialog.ShowDialog() == DialogResult.OK)
            {
                ElementSettings.SpeechTableType = speechTableTypeDialog.TestType;
                SetData();
                Disp();
            }
        }


        /// <summary>
        /// Gets the list of test data to associate with the most recent session.  If there are no sessions, the list is cleared.
        /// </summary>
        protected void PopulateTestData(IEnumerable<ZALNERO.AUD.AUDData.Session> session)
        {
            // A null argument returns before Clear, so the previous rows stay. An empty sequence
            // clears them, and if GetMostRecent finds no session, the list stays empty.
            if (session == null) return;

            TestDataList.Clear();
            Session activeSession = GetMostRecent(session);
            if (activeSession != null)
            {
                // Rows keep GetSortedList order. Both table builders rely on this order for row
                // order and for which record supplies each ear's PTA.
                foreach (SpeechData speechTest in activeSession.TestDataSet.SpeechDataSet.GetSortedList())
                {
                    TestDataList.Add(speechTest);
                }
            }
        }
        /// <summary>
        /// Rebuilds the child controls from scratch so that exactly one table is shown. WR and
        /// WR_US use the WR table; every other type uses the SRT table. US display mode is used for
        /// WR_US and for any non-WR type other than SRT.
        /// </summary>
        private void Disp()
        {
            this.Controls.Clear();
            if (ElementSettings.SpeechTableType == TableType.WR || ElementSettings.SpeechTableType == TableType.WR_US)
            {
                this.Controls.Add(speechTableWR1);
                if (ElementSettings.SpeechTableType == TableType.WR)
                {
                    speechTableWR1.SetMode(UI.SpeechTableWR.DisplayMode.Normal);
                }
                else
                {
                    speechTableWR1.SetMode(UI.SpeechTableWR.DisplayMode.US);
                }
                // With no test data, Values is not assigned here, so the table keeps whatever
                // values it already held.
                if (this.TestDataList != null && this.TestDataList.Count > 0)
                {
                    speechTableWR1.Values = GetWRTableData(speechTableWR1.CurrentDisplayMode);
                }
            }
            else
            {
                if (ElementSettings.SpeechTableType == TableType.SRT)
                {
                    speechTableSRT1.SetMode(UI.SpeechTableSRT.DisplayMode.Normal);
                }
                else
                {
                    speechTableSRT1.SetMode(UI.SpeechTableSRT.DisplayMode.US);
                }

                // Values is set before the SRT table is added to Controls, unlike the WR branch,
                // where the table is added first.
                if (this.TestDataList != null && this.TestDataList.Count > 0)
                {
                    speechTableSRT1.Values = GetSRTTableData(speechTableSRT1.CurrentDisplayMode);
                }
                this.Controls.Add(speechTableSRT1);
            }
        }

        /// <summary>
        /// Builds a row-major array with seven strings per row: ear text, comment or measurement
        /// type, intensity, masking, score, marker and word list. The first pass counts rows so the
        /// array has exact size, so both passes must use the same filter. For example, three rows
        /// give 21 entries, with the second row starting at index 7.
        /// </summary>
        private string[] GetWRTableData(UI.SpeechTableWR.DisplayMode a_mode)
        {
            int lineCount = 0;
            foreach (SpeechData data in TestDataList)
            {
                // Only the three word-recognition measurement types count, and among them, records
                // whose sub-type is Quiet or Noise are left out.
                if (data.Measurementtype == SpeechMeasurementTypes.WordRecognition ||
                    data.Measurementtype == SpeechMeasurementTypes.WordRecognitionInNoise ||
                    data.Measurementtype == SpeechMeasurementTypes.WordRecognitionInQuiet)
                    if (data.SubMeasurementType != SubMeasurementTypes.Quiet &&
                        data.SubMeasurementType != SubMeasurementTypes.Noise)
                        ++lineCount;
            }

            string[] colValues = new string[lineCount * 7];
            int currLines = 0;
            // double.MinValue marks "not found yet". The first right-ear row and the first
            // left-ear row supply the PTA shown in the caption; later rows are ignored.
            double rightPTA = double.MinValue;
            double leftPTA = double.MinValue;

            foreach (SpeechData data in TestDataList)
            {
                if (data.Measurementtype == SpeechMeasurementTypes.WordRecognition ||
                    data.Measurementtype == SpeechMeasurementTypes.WordRecognitionInNoise ||
                    data.Measurementtype == SpeechMeasurementTypes.WordRecognitionInQuiet)
                {
                    if (data.SubMeasurementType != SubMeasurementTypes.Quiet &&
                        data.SubMeasurementType != SubMeasurementTypes.Noise)
                    {
                        if (rightPTA == double.MinValue && data.EarSide == EarSide.Right)
                            rightPTA = data.PTA;
                        if (leftPTA == double.MinValue && data.EarSide == EarSide.Left)
                            leftPTA = data.PTA;

                        colValues[currLines * 7] = GetEarText(data, data.EarSide, data.Conduction, a_mode);
                        // An empty WrxComment falls back to the measurement type's enum name.
                        colValues[1 + currLines * 7] = (data.WrxComment != "" ? data.WrxComment : data.Measurementtype.ToString());

                        // Columns 2 to 4 are only filled when the curve has exactly one point;
                        // otherwise those cells stay null.
                        if (data.Curve.Count() == 1)
                        {
                            SpeechPoint examPoint = data.Curve.First();
                            string intensityValue = examPoint.Intensity.ToString();

                            // CouldNotTest and AudiometerNotFound both print the could-not-test
                            // text. Other statuses keep the numeric intensity.
                            switch (examPoint.Status)
                            {
                                case ThresholdStatus.CouldNotTest:
                                    intensityValue = ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.textCouldNotTest;
                                    break;
                                case ThresholdStatus.NoResponse:
                                    intensityValue = ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.textNoResponse;
                                    break;
                                case ThresholdStatus.AudiometerNotFound:
                                    intensityValue = ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.textCouldNotTest;
                                    break;
                            }

                            // For a record on both ears, the channel pair replaces the value
                            // chosen above, including any status text.
                            if (data.EarSide == EarSide.Both)
                                intensityValue = examPoint.IntensityCh1 + " / " + examPoint.IntensityCh2;
                            // int.MinValue means no masking level and shows as an empty cell. A
                            // could-not-test point also shows no masking.
                            string intensityMaskingValue = (examPoint.IntensityMasked != int.MinValue &&
                                                      examPoint.Status != ThresholdStatus.CouldNotTest) ?
                                                      examPoint.IntensityMasked.ToString() : "";

                            //HUIT-4166 : same school as HUIT-3876, we don't want unknown device to be available as choosen print data.
                            if (data.EarSide == EarSide.Both &&
                                data.Ch2EarSide == EarSide.Unknown)
                            {
                                // The left-ear channel comes first: if channel 1 is on the left,
                                // the cell reads "Ch1 / Ch2", otherwise "Ch2 / Ch1". InVal prints
                                // the empty text for a missing channel.
                                if (data.EarSideInCh1 == EarSide.Left)
                                {
                                    intensityValue = InVal(examPoint.IntensityCh1) + " / " + InVal(examPoint.IntensityCh2);
                                }
                                else
                                {
                                    intensityValue = InVal(examPoint.IntensityCh2) + " / " + InVal(examPoint.IntensityCh1);
                                }
                            }

                            //HUIT-3855 - only in the case of dual mono, we won't know where and when we will play with the left/right channel.
                            if (data.DualChannelCh1 || data.DualChannelCh2)
                            {
                                // Builds "left / right", with each ear's values joined by ";". For
                                // example, a dual channel 1 at 40 and channel 2 at 55 routed to
                                // the right ear give left "40" and right "40;55", so the cell
                                // reads "40 / 40;55".
                                string leftEarIntensities = "";
                                string rightEarIntensities = "";

                                string intensityCh1 = InVal(examPoint.IntensityCh1);
                                string intensityCh2 = InVal(examPoint.IntensityCh2);

                                // A dual channel 1 value goes to both ears. Otherwise EarSideInCh1
                                // picks one ear, and any value other than Left goes to the right.
                                if (data.DualChannelCh1)
                                {
                                    leftEarIntensities = intensityCh1;
                                    rightEarIntensities = intensityCh1;
                                }
                                else
                                {
                                    if (data.EarSideInCh1 == EarSide.Left)
                                    {
                                        leftEarIntensities = intensityCh1;
                                    }
                                    else
                                    {
                                        rightEarIntensities = intensityCh1;
                                    }
                                }

                                //same conclusion here : if we know the ear side for channel2, we add the proper value in the right column.
                                //ok if bilateral -> or unknown -> will have both values.
                                if (data.Curve.First().IntensityCh2 != int.MinValue)
                                {
                                    // Reached only when channel 2 has a value, that is,
                                    // IntensityCh2 is not int.MinValue. A dual channel 2 value is
                                    // appended to both ears; otherwise it goes to the ear
                                    // EarSideInCh2 names, with non-Left going right.
                                    if (data.DualChannelCh2)
                                    {
                                        if (leftEarIntensities.Length > 0)
                                        {
                                            leftEarIntensities += ";";
                                        }
                                        if (rightEarIntensities.Length > 0)
                                        {
                                            rightEarIntensities += ";";
                                        }
                                        leftEarIntensities += intensityCh2;
                                        rightEarIntensities += intensityCh2;
                                    }
                                    else
                                    {
                                        if (data.EarSideInCh2 == EarSide.Left)
                                        {
                                            if (leftEarIntensities.Length > 0)
                                            {
                                                leftEarIntensities += ";";
                                            }
                                            leftEarIntensities += intensityCh2;
                                        }
                                        else
                                        {
                                            if (rightEarIntensities.Length > 0)
                                            {
                                                rightEarIntensities += ";";
                                            }
                                            rightEarIntensities += intensityCh2;
                                        }
                                    }
                                }

                                // This replaces any earlier intensity text, status text included.
                                intensityValue = leftEarIntensities + " / " + rightEarIntensities;
                            }

                            // int.MinValue + 1 is a separate marker. It replaces the masking cell
                            // with the legacy-instrument indication, even for a could-not-test
                            // point.
                            if (examPoint.IntensityMasked == int.MinValue + 1)
                                intensityMaskingValue = ZALNERO.AUD.AUDCommon.Resource.textMaskingIndicationLegacyInstruments;

                            // No score is shown for points that could not be tested or gave no
                            // response.
                            string scoreVal = (examPoint.Status != ThresholdStatus.CouldNotTest && examPoint.Status != ThresholdStatus.NoResponse) ?
                                                (examPoint.Score.ToString()) : "";

                            colValues[2 + currLines * 7] = intensityValue;
                            colValues[3 + currLines * 7] = intensityMaskingValue;
                            colValues[4 + currLines * 7] = scoreVal;

                        }

                        // Marker column: "@" for an uncomfortable single-ear record, "#" for an
                        // uncomfortable both-ear record, and "^" for a both-ear record that is not
                        // uncomfortable. Each applies only when the second channel's ear is
                        // unknown; a known Ch2EarSide clears the marker.
                        string specialText = "";

                        if (data.THCondition == THCondidtion.Uncomfortable &&
                            data.EarSide != EarSide.Both && data.Ch2EarSide == EarSide.Unknown)
                        {
                            specialText = "@";
                        }

                        if (data.THCondition == THCondidtion.Uncomfortable &&
                            data.EarSide == EarSide.Both && data.Ch2EarSide == EarSide.Unknown)
                        {
                            specialText = "#";
                        }
                        if (data.THCondition != THCondidtion.Uncomfortable &&
                            data.EarSide == EarSide.Both && data.Ch2EarSide == EarSide.Unknown)
                        {
                            specialText = "^";
                        }

                        //in every case except dual mono.
                        if (data.Ch2EarSide != EarSide.Unknown)
                        {
                            specialText = "";
                        }

                        colValues[5 + currLines * 7] = specialText;
                        // The word list column reads the curve's first point whatever the point
                        // count.
                        colValues[6 + currLines * 7] = data.Curve.First().WordList;

                        ++currLines;
                    }
                }
            }

            // Writes the PTA caption onto the WR table before the array is returned to Disp.
            SetPTA(rightPTA, leftPTA);

            return colValues;
        }

        /// <summary>
        /// Has the same two-pass shape as GetWRTableData, with six columns per row: ear text,
        /// sub-measurement type name, intensity, masking, marker and word list. Only
        /// SpeechRecognitionThreshold records count, and there is no score column, so three rows
        /// give 18 entries.
        /// </summary>
        private string[] GetSRTTableData(UI.SpeechTableSRT.DisplayMode a_mode)
        {
            string ValueHeaderLabel = "";
            int lineCount = 0;
            foreach (SpeechData data in TestDataList)
            {
                if (data.Measurementtype == SpeechMeasurementTypes.SpeechRecognitionThreshold)
                    ++lineCount;
            }

            string[] colValues = new string[lineCount * 6];
            double rightPTA = double.MinValue;
            double leftPTA = double.MinValue;
            int currLines = 0;
            foreach (SpeechData data in TestDataList)
            {
                if (data.Measurementtype == SpeechMeasurementTypes.SpeechRecognitionThreshold)
                {
                    // The header label ends up as the last non-empty first-point comment among the
                    // SRT rows; earlier comments are overwritten.
                    if (SessionText(data) != "")
                        ValueHeaderLabel = SessionText(data);

                    if (rightPTA == double.MinValue && data.EarSide == EarSide.Right)
                        rightPTA = data.PTA;
                    if (leftPTA == double.MinValue && data.EarSide == EarSide.Left)
                        leftPTA = data.PTA;

                    colValues[6 * currLines] = GetEarText(data, data.EarSide, data.Conduction, a_mode);
                    colValues[1 + 6 * currLines] = data.SubMeasurementType.ToString();

                    if (data.Curve.Count() == 1)
                    {
                        SpeechPoint examPoint = data.Curve.First();
                        string intensityValue = examPoint.Intensity.ToString();
                        // Uses the same left-ear-first ordering as the WR table when the second
                        // channel's ear is unknown.
                        if (data.EarSide == EarSide.Both && data.Ch2EarSide == EarSide.Unknown)
                        {
                            if (data.EarSideInCh1 == EarSide.Left)
                            {
                                intensityValue = InVal(examPoint.IntensityCh1) + " / " + InVal(examPoint.IntensityCh2);
                            }
                            else
                            {
                                intensityValue = InVal(examPoint.IntensityCh2) + " / " + InVal(examPoint.IntensityCh1);
                            }
                        }

                        //HUIT-3855 - only in the case of dual mono, we won't know where and when we will play with the left/right channel.
                        if (data.DualChannelCh1 || data.DualChannelCh2)
                        {
                            string leftEarIntensities = "";
                            string rightEarIntensities = "";

                            string intensityCh1 = InVal(examPoint.IntensityCh1);
                            string intensityCh2 = InVal(examPoint.IntensityCh2);

                            if (data.DualChannelCh1)
                            {
                                leftEarIntensities = intensityCh1;
                                rightEarIntensities = intensityCh1;
                            }
                            else
                            {
                                if (data.EarSideInCh1 == EarSide.Left)
                                {
                                    leftEarIntensities = intensityCh1;
                                }
                                else
                                {
                                    rightEarIntensities = intensityCh1;
                                }
                            }

                            //same conclusion here : if we know the ear side for channel2, we add the proper value in the right column.
                            //ok if bilateral -> or unknown -> will have both values.
                            if (data.Curve.First().IntensityCh2 != int.MinValue)
                            {
                                if (data.DualChannelCh2)
                                {
                                    if (leftEarIntensities.Length > 0)
                                    {
                                        leftEarIntensities += ";";
                                    }
                                    if (rightEarIntensities.Length > 0)
                                    {
                                        rightEarIntensities += ";";
                                    }
                                    leftEarIntensities += intensityCh2;
                                    rightEarIntensities += intensityCh2;
                                }
                                else
                                {
                                    if (data.EarSideInCh2 == EarSide.Left)
                                    {
                                        if (leftEarIntensities.Length > 0)
                                        {
                                            leftEarIntensities += ";";
                                        }
                                        leftEarIntensities += intensityCh2;
                                    }
                                    else
                                    {
                                        if (rightEarIntensities.Length > 0)
                                        {
                                            rightEarIntensities += ";";
                                        }
                                        rightEarIntensities += intensityCh2;
                                    }
                                }
                            }

                            intensityValue = leftEarIntensities + " / " + rightEarIntensities;
                        }
                        // Here the status switch runs after the channel logic, so could-not-test
                        // and no-response text win over channel values; the WR table applies these
                        // in the opposite order. AudiometerNotFound has no case here and keeps the
                        // number.
                        switch (examPoint.Status)
                        {
                            case ThresholdStatus.CouldNotTest:
                                intensityValue = ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.textCouldNotTest;
                                break;
                            case ThresholdStatus.NoResponse:
                                intensityValue = ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.textNoResponse;
                                break;
                        }

                        // Unlike the WR table, a missing masking level prints the without-masking
                        // text instead of an empty cell.
                        string intensityMaskingValue = (examPoint.IntensityMasked != int.MinValue &&
                                                      examPoint.Status != ThresholdStatus.CouldNotTest) ?
                                                      examPoint.IntensityMasked.ToString() : ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.textWithoutMasking;

                        if (examPoint.IntensityMasked == int.MinValue + 1)
                            intensityMaskingValue = ZALNERO.AUD.AUDCommon.Resource.textMaskingIndicationLegacyInstruments;

                        colValues[2 + 6 * currLines] = intensityValue;
                        colValues[3 + 6 * currLines] = intensityMaskingValue;
                    }

                    string specialText = "";

                    if (data.THCondition == THCondidtion.Uncomfortable &&
                        data.EarSide != EarSide.Both && data.Ch2EarSide == EarSide.Unknown)
                    {
                        specialText = "@";
                    }

                    if (data.THCondition == THCondidtion.Uncomfortable &&
                        data.EarSide == EarSide.Both && data.Ch2EarSide == EarSide.Unknown)
                    {
                        specialText = "#";
                    }
                    if (data.THCondition != THCondidtion.Uncomfortable &&
                        data.EarSide == EarSide.Both && data.Ch2EarSide == EarSide.Unknown)
                    {
                        specialText = "^";
                    }
                    //in every case except dual mono.
                    if (data.Ch2EarSide != EarSide.Unknown)
                    {
                        specialText = "";
                    }

                    colValues[4 + 6 * currLines] = specialText;
                    colValues[5 + 6 * currLines] = data.Curve.First().WordList;

                    ++currLines;
                }
            }

            // Sets both the SRT header label and its PTA title before the array goes back to Disp.
            SetTablePTA(rightPTA, leftPTA, ValueHeaderLabel);

            return colValues;
        }

        /// <summary>
        /// Takes a double but compares it with int.MinValue, the missing-channel marker. A missing
        /// value prints the Empty resource; any other value prints its ToString in the current
        /// culture.
        /// </summary>
        private static string InVal(double intensity)
        {
            if (intensity != int.MinValue)
                return intensity.ToString();
            return ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.Empty;
        }

        /// <summary>
        /// Returns the first curve point's comment, or "" when the record, its curve or its first
        /// point is missing, or the curve is empty.
        /// </summary>
        private static string SessionText(SpeechData sd)
        {
            if (sd != null &&
                sd.Curve != null &&
                sd.Curve.Count() != 0 &&
                sd.Curve.FirstOrDefault() != null)
                return sd.Curve.First().Comment;

            return "";
        }

        /// <summary>
        /// Formats "right label, value, unit, left label, value, unit". The f0 format rounds to
        /// whole numbers, so 32.6 becomes 33, and an ear with no PTA shows " -" before the unit.
        /// </summary>
        private void SetTablePTA(double rightPTA, double leftPTA, string ValueHeaderLabel)
        {
            // PTA
            string strPTA = ZALNERO.AUD.AUDCommon.Resource.textPTARight;
            string strPTA2 = ZALNERO.AUD.AUDCommon.Resource.textPTALeft;

            if (rightPTA != double.MinValue)
                strPTA += string.Format(" {0:f0} " + ZenveNo.GeneralSuiteAndModuleInterface.Audiometer.Audiometer.strPTAUnit, rightPTA);
            else
                strPTA += " -" + ZenveNo.GeneralSuiteAndModuleInterface.Audiometer.Audiometer.strPTAUnit;

            if (leftPTA != double.MinValue)
                strPTA2 += string.Format(" {0:f0} " + ZenveNo.GeneralSuiteAndModuleInterface.Audiometer.Audiometer.strPTAUnit, leftPTA);
            else
                strPTA2 += " -" + ZenveNo.GeneralSuiteAndModuleInterface.Audiometer.Audiometer.strPTAUnit;

            speechTableSRT1.HeaderLabel = ValueHeaderLabel;
            speechTableSRT1.TitleLabelText = strPTA + " " + strPTA2;
        }

        /// <summary>
        /// Uses the same formatting as SetTablePTA, but the result becomes the WR table's caption
        /// suffix.
        /// </summary>
        private void SetPTA(double rightPTA, double leftPTA)
        {
            string strPTA = ZALNERO.AUD.AUDCommon.Resource.textPTARight;
            string strPTA2 = ZALNERO.AUD.AUDCommon.Resource.textPTALeft;

            if (rightPTA != double.MinValue)
                strPTA += string.Format(" {0:f0} " + ZenveNo.GeneralSuiteAndModuleInterface.Audiometer.Audiometer.strPTAUnit, rightPTA);
            else
                strPTA += " -" + ZenveNo.GeneralSuiteAndModuleInterface.Audiometer.Audiometer.strPTAUnit;

            if (leftPTA != double.MinValue)
                strPTA2 += string.Format(" {0:f0} " + ZenveNo.GeneralSuiteAndModuleInterface.Audiometer.Audiometer.strPTAUnit, leftPTA);
            else
                strPTA2 += " -" + ZenveNo.GeneralSuiteAndModuleInterface.Audiometer.Audiometer.strPTAUnit;

            speechTableWR1.CaptionSuffix = strPTA + " " + strPTA2;
        }

        /// <summary>
        /// Short form of the ear label: transducer text for bone, free field or insert, nothing for
        /// air conduction, then the ear. Free field uses speaker numbers instead of ear words: "2"
        /// for left, "1" for right and "1,2" for both. An unknown ear adds nothing.
        /// </summary>
        private static string GetEarText(EarSide ear, ConductionTypes conduction, UI.SpeechTableWR.DisplayMode a_mode)
        {
            string earText = "";
            switch (conduction)
            {
                case ConductionTypes.BoneConduction:
                    earText = ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.Bone; break;
                case ConductionTypes.FreeField:
                    earText = ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.FreeField; break;
                case ConductionTypes.Insert:
                    earText = ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.Insert; break;
                case ConductionTypes.AirConduction:
                    break;
            }

            string strLeft = ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.Left;
            string strRight = ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.Right;
            string strComb = ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.Left_Right;

            if (ear == EarSide.Left)
            {
                earText += conduction == ConductionTypes.FreeField ? "2" : strLeft;
            }
            else if (ear == EarSide.Right)
            {
                earText += conduction == ConductionTypes.FreeField ? "1" : strRight;
            }
            else if (ear == EarSide.Both)
            {
                // 1 + "," + 2 is evaluated left to right as string concatenation, giving "1,2".
                earText += conduction == ConductionTypes.FreeField ? 1 + "," + 2 : strComb;
            }

            // US mode replaces the whole string only when it equals one of the names
            // ReplaceTransducerText lists.
            if (a_mode == UI.SpeechTableWR.DisplayMode.US)
            {
                earText = ReplaceTransducerText(earText);
            }

            return earText;
        }

        /// <summary>
        /// WR form of the ear label. strAC holds channel 1's transducer text, air conduction
        /// included, and strCh2 holds channel 2's. strCh1 is the label under construction and
        /// starts empty for air conduction. With no known second-channel ear, the result is
        /// transducer plus ear, as in the short form.
        /// </summary>
        private static string GetEarText(SpeechData a_data, EarSide ear, ConductionTypes conduction, UI.SpeechTableWR.DisplayMode a_mode)
        {
            string strCh1 = "";

            string strAC = "";
            string strCh2 = "";
            switch (conduction)
            {
                case ConductionTypes.AirConduction:
                    {
                        strAC = ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.AirConduction;
                        break;
                    }
                case ConductionTypes.BoneConduction:
                    {
                        strAC = strCh1 = ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.Bone;
                        break;
                    }
                case ConductionTypes.FreeField:
                    {
                        strAC = strCh1 = ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.FreeField;
                        break;
                    }
                case ConductionTypes.Insert:
                    {
                        strAC = strCh1 = ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.Insert;
                        break;
                    }
            }

            switch (a_data.ConductionCh2)
            {
                case ConductionTypes.AirConduction:
                    {
                        strCh2 = ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.AirConduction;
                        break;
                    }
                case ConductionTypes.BoneConduction:
                    {
                        strCh2 = ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.Bone;
                        break;
                    }
                case ConductionTypes.FreeField:
                    {
                        strCh2 = ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.FreeField;
                        break;
                    }
                case ConductionTypes.Insert:
                    {
                        strCh2 = ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.Insert;
                        break;
                    }
            }

            string strLeft = ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.Left;
            string strRight = ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.Right;
            string strComb = ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.Left_Right;

            if (ear == EarSide.Left)
            {
                strCh1 += conduction == ConductionTypes.FreeField ? "2" : strLeft;
            }
            else if (ear == EarSide.Right)
            {
                strCh1 += conduction == ConductionTypes.FreeField ? "1" : strRight;
            }
            else if (ear == EarSide.Both)
            {
                strCh1 += conduction == ConductionTypes.FreeField ? 1 + "," + 2 : strComb;
            }

            //HUIT-4166 : if the second channel is found in database, we add it in the table if it's known.
            if (a_data.Ch2EarSide != EarSide.Unknown)
            {
                // When channel 2's ear is known, the ear text is dropped and one transducer frames
                // the other. With channel 1 on the left the label is "AC (Ch2/Ch2) AC"; otherwise
                // it is "Ch2 (AC/AC) Ch2".
                if (a_data.EarSideInCh1 == EarSide.Left)
                {
                    strCh1 = strAC + " (" + strCh2 + "/" + strCh2 + ") " + strAC;
                }
                else
                {
                    strCh1 = strCh2 + " (" + strAC + "/" + strAC + ") " + strCh2;
                }
            }
            if (a_mode == UI.SpeechTableWR.DisplayMode.US)
            {
                strCh1 = ReplaceTransducerText(strCh1);
            }
            return strCh1;
        }

        /// <summary>
        /// SRT form of the ear label. It starts like the WR form, but a known channel 2 ear
        /// produces "left part - Left / right part - Right". Each part lists the transducers routed
        /// to that ear, joined by " / ".
        /// </summary>
        private static string GetEarText(SpeechData a_data, EarSide ear, ConductionTypes conduction, UI.SpeechTableSRT.DisplayMode a_mode)
        {
            string strCh1 = "";

            string strAC = "";
            string strCh2 = "";
            switch (conduction)
            {
                case ConductionTypes.AirConduction:
                    {
                        strAC = ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.AirConduction;
                        break;
                    }
                case ConductionTypes.BoneConduction:
                    {
                        strAC = strCh1 = ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.Bone;
                        break;
                    }
                case ConductionTypes.FreeField:
                    {
                        strAC = strCh1 = ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.FreeField;
                        break;
                    }
                case ConductionTypes.Insert:
                    {
                        strAC = strCh1 = ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.Insert;
                        break;
                    }
            }

            switch (a_data.ConductionCh2)
            {
                case ConductionTypes.AirConduction:
                    {
                        strCh2 = ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.AirConduction;
                        break;
                    }
                case ConductionTypes.BoneConduction:
                    {
                        strCh2 = ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.Bone;
                        break;
                    }
                case ConductionTypes.FreeField:
                    {
                        strCh2 = ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.FreeField;
                        break;
                    }
                case ConductionTypes.Insert:
                    {
                        strCh2 = ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.Insert;
                        break;
                    }
            }

            string strLeft = ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.Left;
            string strRight = ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.Right;
            string strComb = ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.Left_Right;

            if (ear == EarSide.Left)
            {
                strCh1 += conduction == ConductionTypes.FreeField ? "2" : strLeft;
            }
            else if (ear == EarSide.Right)
            {
                strCh1 += conduction == ConductionTypes.FreeField ? "1" : strRight;
            }
            else if (ear == EarSide.Both)
            {
                strCh1 += conduction == ConductionTypes.FreeField ? 1 + "," + 2 : strComb;
            }

            //HUIT-4166 : if the second channel is found in database, we add it in the table if it's known.
            if (a_data.Ch2EarSide != EarSide.Unknown)
            {
                string strCh1Ch1 = "";
                string strCh1Ch2 = "";
                // Mirrors the intensity routing: a dual channel 1 transducer goes to both ears;
                // otherwise EarSideInCh1 picks one ear, with non-Left going right.
                if (a_data.DualChannelCh1)
                {
                    strCh1Ch1 = strAC;
                    strCh1Ch2 = strAC;
                }
                else
                {
                    if (a_data.EarSideInCh1 == EarSide.Left)
                    {
                        strCh1Ch1 = strAC;
                    }
                    else
                    {
                        strCh1Ch2 = strAC;
                    }
                }

                // Channel 2's transducer is added only when the first point has a channel 2
                // intensity.
                if (a_data.Curve.First().IntensityCh2 != int.MinValue)
                {
                    if (a_data.DualChannelCh2)
                    {
                        if (strCh1Ch1.Length > 0)
                        {
                            strCh1Ch1 += " / ";
                        }
                        if (strCh1Ch2.Length > 0)
                        {
                            strCh1Ch2 += " / ";
                        }
                        strCh1Ch1 += strCh2;
                        strCh1Ch2 += strCh2;
                    }
                    else
                    {
                        if (a_data.EarSideInCh2 == EarSide.Left)
                        {
                            if (strCh1Ch1.Length > 0)
                            {
                                strCh1Ch1 += " / ";
                            }
                            strCh1Ch1 += strCh2;
                        }
                        else
                        {
                            if (strCh1Ch2.Length > 0)
                            {
                                strCh1Ch2 += " / ";
                            }
                            strCh1Ch2 += strCh2;
                        }
                    }
                }

                // Example: channel 1 on the left and channel 2 routed right give channel 1's
                // transducer, " - ", the Left text, " / ", channel 2's transducer, " - ", the
                // Right text. An ear with no transducer gets just " - " and the ear text.
                strCh1Ch1 = strCh1Ch1 + " - " + strLeft;
                strCh1Ch2 = strCh1Ch2 + " - " + strRight;

                strCh1 = strCh1Ch1 + " / " + strCh1Ch2;
            }

            if (a_mode == UI.SpeechTableSRT.DisplayMode.US)
            {
                strCh1 = ReplaceTransducerText(strCh1);
            }
            return strCh1;
        }

        /// <summary>
        /// Maps a transducer name to the name shown in the US display mode.
        /// </summary>
        /// <param name="Trans">Transducer</param>
        /// <returns>Transducer</returns>
        public static string ReplaceTransducerText(string Trans)
        {
            // Each test compares the whole string, so only an exact match is replaced. No
            // replacement equals a later key, so at most one replacement applies. Composite
            // labels, such as a transducer followed by an ear word, come back unchanged.
            if (Trans == "HDA-200")
            {
                Trans = "DD450";
            }
            if (Trans == "TDH-39 1/2")
            {
                Trans = "ER-3A";
            }
            if (Trans == "DD-45 1/2 EAR")
            {
                Trans = "DD-45";
            }
            if (Trans == "EAR 4-245")
            {
                Trans = "ER-2";
            }
            if (Trans == "TDH-60P")
            {
                Trans = "HDA-300";
            }
            if (Trans == "TDH-92P")
            {
                Trans = "IP30";
            }
            if (Trans == "ER-3A/AD951 #1")
            {
                Trans = "ER-3A #1";
            }
            if (Trans == "ER-3A/AD951 #2")
            {
                Trans = "ER-3A #2";
            }

            return Trans;
        }

        /// <summary>
        /// Paints the element by hand. Each ZenveNo.UI.Label returned by GetControls gets a box,
        /// its text and any image, placed at the label's location shifted by this element's
        /// location and the target rectangle's origin. Other control types are skipped.
        /// </summary>
        protected void Print(Graphics content, Rectangle rect)
        {
            foreach (Control c in GetControls(this))
            {
                if (c is ZenveNo.UI.Label)
                {
                    ZenveNo.UI.Label label = (ZenveNo.UI.Label)c;

                    Point location = label.Location;

                    location.Offset(this.Location);
                    location.Offset(rect.Location);

                    // Non-white labels get a light gray filled background. White ones get a light
                    // gray outline grown by the left margin on every side; for example, a 100x20
                    // label with margin 3 gives a 106x26 frame.
                    if (label.BackColor != Color.White)
                    {
                        content.FillRectangle(Brushes.LightGray, new Rectangle(location, label.Size));
                    }
                    else
                    {
                        Rectangle rect2 = new Rectangle(location, label.Size);
                        rect2.Inflate(label.Margin.Left, label.Margin.Left);
                        content.DrawRectangle(Pens.LightGray, rect2);
                    }
                    // Every label uses the element's own font family and size; only boldness comes
                    // from the label, so a label's own font size is not reproduced.
                    Font fnt = new Font(this.Font, ((label.Font.Bold || this.Font.Bold) ? (this.Font.Style | FontStyle.Bold) : this.Font.Style));
                    ZenveNo.UI.Shapes.DrawText(content, new Rectangle(location, label.Size), label.Text, fnt, label.TextAlign, label.ForeColor,
                        System.Drawing.Text.HotkeyPrefix.None, true);

                    // Images are drawn after the text, centred in the label, so they cover it.
                    if (label.Image != null)
                    {
                        ZenveNo.UI.Shapes.DrawImage(content, new RectangleF(location, label.Size)
                            , label.Image, ContentAlignment.MiddleCenter);
                    }
                }
            }
        }
        #endregion

    }
}
