namespace ZALNERO.AUD.AUDTestUIPrint
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Text;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using ZALNERO.AUD.AUDData;
    using ZenveNo.AudiogramSuiteAndModuleInterface;
    using ZenveNo.DatabaseInterface;
    using ZenveNo.GeneralSuiteAndModuleInterface;
    using ZenveNo.PrintWizard;
    using ZenveNo.UI;
    using ZenveNo.UI.Logic;
    using ZALNERO.AUD.AUDTestUIPrint.Properties;
    using ZALNERO.AUD.AUDTestUIPrint.UI;
    using Label = System.Windows.Forms.Label;

    /// <summary>
    /// This global resource represents the printing portion of the audiogram chart located in the testing module.
    /// </summary>
    public class PrintUIAudiogramTable : PrintElementBase, IPrintable
    {
        /// <summary>
        /// Initializes a new instance of the PrintUIAudiogramTable class.
        /// </summary>
        /// <param name="currentSessions">IDs of sessions selected to print</param>
        [SuppressMessage(
            "Microsoft.Usage", 
            "CA2214:DoNotCallOverridableMethodsInConstructors", 
            Justification = "Overridable method does not allow derived types to perform necessary actions.")]
        public PrintUIAudiogramTable(IEnumerable<ISession> currentSessions)
            : this()
        {
            // The parameterless constructor has already set the frequency list, names and print
            // types, and built the component tree on that state.
            this.PopulateSessions(currentSessions);
            // Redraw reads SessionDataList, so it has to run after PopulateSessions has filled it.
            this.Redraw();                
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PrintUIAudiogramTable"/> class.
        /// </summary>
        [SuppressMessage(
             "Microsoft.Usage", 
             "CA2214:DoNotCallOverridableMethodsInConstructors", 
             Justification = "Overridable method does not allow derived types to perform necessary actions.")]
        public PrintUIAudiogramTable()
        {
            // Only these frequencies become table columns; a threshold at any other frequency
            // never reaches the printed table.
            this.frequencies = new List<int>() { 125, 250, 500, 1000, 1500, 2000, 3000, 4000, 6000, 8000 };
            // -1 means no masking section exists, so Print bolds only the header row until Redraw
            // finds masked data.
            this.maskRowIndex = -1;
            
            this.PrintName = "AudiogramTable";
            this.elementID = Guid.NewGuid();
            this.PrintDisplayName = Resources.AUDAudiogramTable;

            this.SetPrintTypes = new PageElementTypeCollection(new[]
            {
                new PageElementType("AudiogramTable", Resources.AUDAudiogramTable, true),
                new PageElementType("FormatText", Resources.FormatText, false), 
                new PageElementType("Border", Resources.Border, false), 
                new PageElementType("Rotate", Resources.Rotate, false)
            });

            // The first entry, "AudiogramTable", is the only one marked true; the other three are
            // actions that the PrintType setter carries out rather than kinds of content.
            base.PrintType = this.GetPrintTypes[0];

            this.InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the print settings (bitwise representation of test methods: PTA, MASK...)
        /// </summary>
        public new string PrintSettings
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.PrintSettings;
            }

            set
            {
                // GetData runs only when the settings text actually changes, but Redraw runs on
                // every assignment so the table is rebuilt either way.
                if (value != base.PrintSettings)
                {
                    base.PrintSettings = value;                    
                    this.GetData();
                }

                this.Redraw();
            }
        }

        /// <summary>
        /// Gets or sets the print type.
        /// </summary>
        public new PageElementType PrintType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.PrintType;
            }

            set
            {
                // A null print type is ignored, and an unknown name falls through the switch
                // without changing anything.
                if (value != null)
                {
                    switch (value.Name)
                    {
                        case "FormatText":
                            // Only FormatText calls Redraw, because a new font changes how the
                            // labels must be laid out; Border and Rotate only change settings,
                            // which are saved through SetData.
                            this.DisplayFormatDialog();
                            this.Redraw();
                            break;
                        case "Border":
                            this.ElementSettings.Border = !this.ElementSettings.Border;
                            this.SetData();
                            break;
                        case "Rotate":
                            // Rotation cycles 0, 90, 180, 270 and then back to 0, so it stays
                            // within one turn.
                            this.ElementSettings.Rotation += 90;
                            if (this.ElementSettings.Rotation >= 360)
                            {
                                this.ElementSettings.Rotation = 0;
                            }

                            this.SetData();
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Print / Paints the report.
        /// </summary>
        /// <param name="content">Where the image is to be drawn on</param>
        /// <param name="controlRef">The region to be drawn in</param>
        /// <param name="designMode">Whether it is on design mode or not</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Print(Graphics content, IControl controlRef, bool designMode)
        {
            content.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
            content.SmoothingMode = SmoothingMode.AntiAlias;
            
            // PrintBounds is truncated to whole pixels, so fractional edges are dropped rather
            // than rounded.
            Rectangle controlBounds = Rectangle.Truncate(controlRef.PrintBounds);

            // Rotate can change controlBounds, for example by swapping width and height at 90
            // degrees, so Size is set from the rotated bounds and not from PrintBounds.
            Shapes.Rotate(content, ref controlBounds, this.ElementSettings.Rotation);            
            this.Size = controlBounds.Size;

            this.Print(content, controlBounds);

            // The border is drawn after the table so it sits on top of the cell text.
            if (this.ElementSettings.Border)
            {
                PrintElementBase.DrawBorder(content, controlBounds);
            }
        }

        /// <summary>
        /// Builds the table data from the first session, if any session exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Redraw()
        {            
            // Create new data
            this.refreshTable = true;

            // refreshTable is set even when there is no session list, so the next Print still
            // pushes whatever data already exists into the table.
            if (this.SessionDataList == null)
            {
                return;
            }

            List<string> columns = new List<string>();
            columns.Add(Resources.textFrequencyHz);
            foreach (int freq in this.frequencies)
            {
                columns.Add(freq.ToString());
            }

            List<string[]> rows = new List<string[]>();
            {
                // Only the first session is tabulated; any further selected sessions are ignored
                // here.
                if (SessionDataList.Count > 0)
                {
                    ZALNERO.AUD.AUDData.Session sesion = SessionDataList[0];
                    List<ConductionTypes> conductionTypes = new List<ConductionTypes>();
                    // This order, MASK, AC, BC, FF with the right ear before the left inside each
                    // type, is the order of the printed rows.
                    conductionTypes.Add(ConductionTypes.MASK);
                    conductionTypes.Add(ConductionTypes.AirConduction);
                    conductionTypes.Add(ConductionTypes.BoneConduction);
                    conductionTypes.Add(ConductionTypes.FreeField);

                    List<string[]> masked = new List<string[]>();
                    foreach (ConductionTypes type in conductionTypes)
                    {
                        // Right Ear
                        foreach (ToneData data in CollectToneData(type, EarSide.Right, sesion.TestDataSet.ToneDataSet))
                        {
                            if (data != null)
                            {
                                rows.Add(GetRow(type, EarSide.Right, data));
                                string[] row = GetMasked(type, EarSide.Right, data);
                                if (row != null)
                                {
                                    masked.Add(row);
                                }
                            }
                        }

                        // Left Ear
                        foreach (ToneData data in CollectToneData(type, EarSide.Left, sesion.TestDataSet.ToneDataSet))
                        {
                            if (data != null)
                            {
                                rows.Add(GetRow(type, EarSide.Left, data));
                                string[] row = GetMasked(type, EarSide.Left, data);
                                if (row != null)
                                {
                                    masked.Add(row);
                                }
                            }
                        }
                    }

                    if (masked.Count > 0)
                    {
                        // The title row has the same number of cells as the header, and only the
                        // first cell is filled, so the row lines up with the other columns.
                        string[] maskTitle = new string[columns.Count];
                        maskTitle[0] = Resources.textMaskingValues;
                        rows.Add(maskTitle);
                        // Set after the title is added, so it counts that title. With 4 threshold
                        // rows, the title becomes rows[4], Count is 5, and data[5] is that same
                        // title once the header is put in front.
                        this.maskRowIndex = rows.Count;
                        rows.AddRange(masked);
                    }
                }

                // One extra slot for the header row at index 0, which is why every row moves down
                // by one.
                this.data = new string[rows.Count + 1][];
                this.data[0] = columns.ToArray();

                for (int i = 0; i < rows.Count; i++)
                {
                    this.data[i + 1] = rows[i];
                }
            }
        }

        /// <summary>
        /// Fills in a row with data from the given inputs.
        /// </summary>
        /// <param name="conduction">Conduction type to display</param>
        /// <param name="side">Left or Right Ear</param>
        /// <param name="data">Threshold point data</param>
        /// <returns>Data array</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string[] GetRow(ConductionTypes conduction, EarSide side, ToneData data)
        {
            // Cell 0 holds the row label and cells 1 to N follow this.frequencies in order; a
            // frequency with no point is left as an empty string.
            string[] values = new string[this.frequencies.Count + 1];

            values[0] = GetConductionType(conduction, side, data);

            int index = 1;
            foreach (int freq in this.frequencies)
            {
                TonePoint point = data.GetPoint(freq);
                values[index] = GetToneValue(point);
                index++;
            }

            return values;
        }

        /// <summary>
        /// Fills in a row with masking data from the given inputs.
        /// </summary>
        /// <param name="conduction">Conduction type to display</param>
        /// <param name="side">Left or Right Ear</param>
        /// <param name="data">Threshold point data</param>
        /// <returns>Data array</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string[] GetMasked(ConductionTypes conduction, EarSide side, ToneData data)
        {
            bool hasMask = false;
            string[] values = new string[this.frequencies.Count + 1];

            values[0] = GetConductionType(conduction, side, data);

            int index = 1;
            foreach (int freq in this.frequencies)
            {
                TonePoint point = data.GetPoint(freq);
                if (point != null && point.HasMaskedThreshold)
                {
                    hasMask = true;
                    values[index] = GetMaskedTone(point);
                }

                index++;
            }

            // A row is returned only if at least one frequency has a masked threshold; cells for
            // unmasked frequencies stay null.
            return hasMask ? values : null;
        }

        /// <summary>
        /// Returns a conduction type string from the input
        /// </summary>
        /// <param name="conduction">Conduction type to display</param>
        /// <param name="side">Left or Right Ear</param>
        /// <param name="data">Threshold point data</param>
        /// <returns>Data array</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetConductionType(ConductionTypes conduction, EarSide side, ToneData data)
        {
            switch (conduction)
            {
                case ConductionTypes.BoneConduction:
                    // Every row label ends with the sub measurement type, so rows of the same
                    // conduction and ear can still be told apart.
                    return Resources.Bone + " " + GetEar(side) + " " + data.SubMeasurementType.ToString();
                case ConductionTypes.AirConduction:
                    return Resources.Phone + " " + GetEar(side) + " " + data.SubMeasurementType.ToString();
                case ConductionTypes.MASK:
                    return Resources.Insert + " " + GetEar(side) + " " + data.SubMeasurementType.ToString();
                case ConductionTypes.FreeField:
                    // Free field rows use their own left and right labels in place of the ear text
                    // from GetEar.
                    if (side == EarSide.Left)
                    {
                        return Resources.LeftFF2 + " " + data.SubMeasurementType.ToString();
                    }
                    else
                    {
                        return Resources.RightFF1 + " " + data.SubMeasurementType.ToString();
                    }
            }

            // Reached only for conduction types that are not listed above.
            return string.Empty;
        }

        /// <summary>
        /// Returns either <see cref="Resources.Left"/> or <see cref="Resources.Right"/>, corresponding to the input.
        /// </summary>
        /// <param name="side">EarSide, either left or right</param>
        /// <returns>A string, either <see cref="Resources.Left"/> or <see cref="Resources.Right"/></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetEar(EarSide side)
        {
            return side == EarSide.Left ? Resources.Left : Resources.Right;
        }

        /// <summary>
        /// Return all <see cref="ToneData"/> from a given <paramref name="conduction"/>, <paramref name="side"/>, and <paramref name="toneData"/>.
        /// </summary>
        /// <param name="conduction">Conduction type</param>
        /// <param name="side">Ear side</param>
        /// <param name="toneData">List of tone data</param>
        /// <returns>List of tone data</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<ToneData> CollectToneData(ConductionTypes conduction, EarSide side, AUDData.ToneDataSet toneData)
        {
            List<ToneData> datas = new List<ToneData>();
            foreach (ToneData data in toneData)
            {
                if (data.Earside == side && data.Conduction == conduction)
                {
                    datas.Add(data);
                }
            }

            return datas;
        }

        /// <summary>
        /// Converts the unmasked data
        /// </summary>
        /// <param name="point">Tone point to convert</param>
        /// <returns>String of data</returns>
        private static string GetToneValue(TonePoint point)
        {
            // A missing point becomes an empty cell, so the row keeps its full width.
            if (point != null)
            {
                double dB;
                bool nr = false;
                bool masked = false;

                // A masked threshold takes priority over the unmasked one, and its status decides
                // whether the cell is shown as no response.
                if (point.HasMaskedThreshold)
                {
                    dB = point.MaskedThersholdIntensity;
                    masked = true;
                    if (point.MaskedThresholdStatus == ThresholdStatus.NoResponse || point.MaskedThresholdStatus == ThresholdStatus.BeyondLimits)
                    {
                        nr = true;
                    }
                }
                else
                {
                    dB = point.UnmaskedIntensity;
                    if (point.UmaskedThresholdStatus == ThresholdStatus.NoResponse || point.UmaskedThresholdStatus == ThresholdStatus.BeyondLimits)
                    {
                        nr = true;
                    }
                }
                
                // The number is formatted with the current culture, so the decimal separator can
                // change from one machine to another.
                string value = dB.ToString();

                if (masked)
                {
                    value = "U" + value;
                }

                // Prefix order gives, for example, 80 masked and no response as ">(U80", 80 masked
                // only as "U80", and 80 unmasked with no response as ">80".
                if (nr)
                {
                    if (masked)
                    {
                        value = "(" + value;
                    }

                    value = ">" + value;
                }

                return value;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Converts the masked data
        /// </summary>
        /// <param name="point">Tone point to convert</param>
        /// <returns>String of data</returns>
        private static string GetMaskedTone(TonePoint point)
        {
            if (point != null)
            {
                // This is the masking level used for the point, not its threshold; it fills the
                // masking section rows.
                return point.MaskedThresholdIntensityMasked.ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Prints the given control using the given content graphics and rectangle
        /// </summary>
        /// <param name="content">the graphics context</param>
        /// <param name="rect">the rectangle to draw on</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void Print(Graphics content, Rectangle rect)
        {
            ElementInstance.Item elementInstance = new ElementInstance.Item();
            elementInstance.Guid = this.elementID;
            elementInstance.ItemType = this.GetType();
            elementInstance.Settings = (int)this.ElementSettings.TestTypes;

            Font fontToUse;
            if (this.ElementSettings.Font != null)
            {
                // A font saved in the element settings overrides the control font; otherwise the
                // control font is used.
                fontToUse = Serializer.ToFont(this.ElementSettings.Font);
            }
            else
            {
                fontToUse = this.Font;
            }

            // The table is filled and styled only after Redraw has set refreshTable, so repeated
            // prints reuse the same layout.
            if (this.refreshTable)
            {
                // Make the data grid view fit:
                this.tableContainer.Font = fontToUse;
                this.tableContainer.Data = this.data;
                this.tableContainer.SetRowBold(0);

                if (this.maskRowIndex != -1)
                {
                    this.tableContainer.SetRowBold(this.maskRowIndex);
                }

                // Every cell is aligned right first, and then column 0 is aligned left; in the
                // other order the label column would end up right-aligned.
                this.tableContainer.SetTextAlignAll(ContentAlignment.TopRight);
                this.tableContainer.SetTextAlignColumn(0, ContentAlignment.TopLeft);

                this.refreshTable = false;
            }

            // The table's labels are drawn straight onto the page Graphics at their own layout
            // positions, rather than the controls being rendered.
            foreach (Control control in PrintElementBase.GetControls(this.tableContainer))
            {
                if (control is Label)
                {
                    // The count only goes up for labels, so ControlIndex ends up as the number of
                    // labels drawn.
                    elementInstance.ControlIndex++;
                    Label label = (Label)control;

                    Point controlOffset = label.Location;
                    // The label position is relative to the table, the table is relative to this
                    // element, and the element is placed at rect on the page.
                    controlOffset.Offset(this.tableContainer.Location);
                    controlOffset.Offset(rect.Location);

                    // A cell is bold if its own label is bold, such as the header and masking
                    // title rows, or if the element font is bold.
                    using (Font fontUsed = new Font(fontToUse, (label.Font.Bold || this.Font.Bold) ? this.Font.Style | FontStyle.Bold : this.Font.Style))
                    {
                        Shapes.DrawText(content, new Rectangle(controlOffset, label.Size), label.Text, fontUsed, label.TextAlign, label.ForeColor, HotkeyPrefix.None);
                    }
                }
            }
        }

        /// <summary>
        /// Clean Up.
        /// </summary>
        /// <param name="disposing">Whether it is disposing or not</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SuppressMessage(
            "Microsoft.Maintainability", 
            "CA1502:AvoidExcessiveComplexity", 
            Justification = "Required method for Designer support - do not modify the contents of this method with the code editor.")]        
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PrintUIAudiogramTable));
            this.tableContainer = new TableContainer();
            this.SuspendLayout();

            // 
            // tableContainer
            //             
            resources.ApplyResources(this.tableContainer, "tableContainer");            
            this.tableContainer.Name = "tableContainer";
            this.tableContainer.Data = null;
            this.Controls.Add(this.tableContainer);

            // 
            // PrintUIAudiogramTable
            // 
            this.Name = "TestResultTable";
            resources.ApplyResources(this, "$this");            
            this.ResumeLayout(false);
        }
        #endregion
        #region Private Class Fields

        /// <summary>
        /// The table showing the audiogram.
        /// </summary>
        private TableContainer tableContainer;

        /// <summary>
        /// The unique identifier for the sub element.
        /// </summary>
        private readonly Guid elementID;

        /// <summary>
        /// The data to give to the <see cref="TableContainer"/>.
        /// </summary>
        private string[][] data;

        /// <summary>
        /// The frequencies to show on the <see cref="TableContainer"/>.
        /// </summary>
        private readonly List<int> frequencies;

        /// <summary>
        /// Whether or not to refresh the table.
        /// </summary>
        private bool refreshTable;

        /// <summary>
        /// Where the mask row starts
        /// </summary>
        private int maskRowIndex;

        /// <summary>
        /// Contains the required designer variable.
        /// </summary>
        private readonly IContainer components;
        #endregion
    }
}
