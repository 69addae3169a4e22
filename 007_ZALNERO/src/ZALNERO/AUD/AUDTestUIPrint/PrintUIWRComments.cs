/*
 * Builds a printable element that shows the word recognition comments chosen for a session. The
 * session constructor runs three steps in order: the base PopulateSessions fills SessionDataList,
 * PopulateTestData copies every SpeechData into TestDataList, and SetWRCComments picks one comment
 * each for WRC_CC, WRC_CP and WRC_IC and hands the three to the WRCommentsTable. Print rotates the
 * target bounds, resizes the element to them and draws each label of that table with its own
 * background or outline and text. Setting PrintType works as a command that toggles the border,
 * steps the rotation or opens the format dialog.
 */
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
    using ZALNERO.AUD.AUDTestUIPrint.Properties;
    using ZALNERO.AUD.AUDTestUIPrint.UI;
    using ZenveNo.AudiogramSuiteAndModuleInterface;
    using ZenveNo.DatabaseInterface;
    using ZenveNo.DatabaseInterface.Session.QueryObjects;
    using ZenveNo.GeneralSuiteAndModuleInterface;
    using ZenveNo.PrintWizard;
    using ZenveNo.UI;
    using ZenveNo.UI.Logic;
    using Label = ZenveNo.UI.Label;

    /// <summary>
    /// Control that display the WRC comments that were selected from the WRC Score screen.
    /// </summary>
    public class PrintUIWRComments : PrintElementBase, IPrintable
    {
        /// <summary>
        /// The table container to display the comments.
        /// </summary>
        private WRCommentsTable tableContainer;

        /// <summary>
        /// Contains the required designer variable.
        /// </summary>
        private readonly IContainer components;

        /// <summary>
        /// Initializes a new instance of the <see cref="PrintUIWRComments"/> class.
        /// </summary>
        [SuppressMessage(
             "Microsoft.Usage", 
             "CA2214:DoNotCallOverridableMethodsInConstructors", 
             Justification = "Overridable method does not allow derived types to perform necessary actions.")]
        public PrintUIWRComments()
        {
            // InitializeComponent runs first so that tableContainer exists and is already a child
            // control before any settings are applied.
            this.InitializeComponent();

            this.PrintName = "WRComments";
            this.PrintDisplayName = Resources.WRComments;
            this.ElementSettings.Symbols = Symbols.Tone;
            this.SetData();

            this.SetPrintTypes = new PageElementTypeCollection(new[]
            {
                new PageElementType("default", Resources.SISI, true),
                new PageElementType("FormatText", Resources.FormatText, false), 
                new PageElementType("Border", Resources.ToggleBorder, false), 
                new PageElementType("Rotate", Resources.Rotate, false) 
            });

            base.PrintType = this.GetPrintTypes[0];
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PrintUIWRComments"/> class.
        /// </summary>
        /// <param name="currentSessions">Sessions to print</param>
        [SuppressMessage(
               "Microsoft.Usage", 
               "CA2214:DoNotCallOverridableMethodsInConstructors", 
               Justification = "Overridable method does not allow derived types to perform necessary actions.")]
        public PrintUIWRComments(IEnumerable<ISession> currentSessions)
            : this()
        {
            // PopulateTestData reads SessionDataList, which PopulateSessions fills, and
            // SetWRCComments reads the TestDataList built on the next line, so the three calls
            // must stay in this order.
            this.PopulateSessions(currentSessions);
            this.PopulateTestData(this.SessionDataList);
            this.SetWRCComments();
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

            // The value is never stored: each name triggers an action, while a null value,
            // "default" or any other name does nothing.
            set
            {
                if (value != null)
                {
                    switch (value.Name)
                    {
                        case "FormatText":
                            this.DisplayFormatDialog();
                            break;
                        case "Border":
                            this.ElementSettings.Border = !this.ElementSettings.Border;
                            this.SetData();
                            break;
                        // Rotation steps by 90 degrees and wraps, so from 270 the sum is 360,
                        // which is reset to 0.
                        case "Rotate":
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
        /// Print routine.
        /// </summary>
        /// <param name="content">Graphics to print</param>
        /// <param name="controlRef">Control being printed</param>
        /// <param name="designMode">true if print is being called from design mode</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Print(Graphics content, IControl controlRef, bool designMode)
        {
            content.SmoothingMode = SmoothingMode.AntiAlias;

            // Truncate drops the fractional part of the floating-point print bounds.
            Rectangle controlBounds = Rectangle.Truncate(controlRef.PrintBounds);
            // Shapes.Rotate receives the rectangle by ref, so the size check and drawing below use
            // whatever rectangle it leaves.
            Shapes.Rotate(content, ref controlBounds, this.ElementSettings.Rotation);

            // Size is only assigned when it differs from the current size.
            if (this.Size != controlBounds.Size)
            {
                this.Size = controlBounds.Size;
            }

            this.Print(content, controlBounds);

            // The border is drawn after the content, so it sits on top of the cell shading.
            if (this.ElementSettings.Border)
            {
                PrintElementBase.DrawBorder(content, controlBounds);                
            }
        }

        /// <summary>
        /// Prints all the labels in a print element.
        /// </summary>
        /// <param name="content">The graphics to print</param>
        /// <param name="rect">The rectangle location to print the graphics</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void Print(Graphics content, Rectangle rect)
        {
            // Only controls of the aliased ZenveNo.UI.Label type are drawn; any other control
            // returned is skipped.
            foreach (Control control in PrintElementBase.GetControls(this.tableContainer))
            {
                if (control is Label)
                {
                    Label label = (Label)control;

                    // The page position adds the label's location, this element's location and the
                    // print rectangle's origin; for example, a label at (10,5) with the element at
                    // (0,0) and rect at (100,200) lands at (110,205).
                    Point controlOffset = label.Location;
                    controlOffset.Offset(this.Location);
                    controlOffset.Offset(rect.Location);

                    // Labels with a non-white background are filled light gray, while white labels
                    // only get a light gray outline.
                    if (label.BackColor != Color.White)
                    {
                        content.FillRectangle(Brushes.LightGray, new Rectangle(controlOffset, label.Size));
                    }
                    else
                    {
                        // Inflate grows each side, so a right margin of 3 and a top margin of 2
                        // turn a 50×20 label at (110,205) into a 56×24 outline at (107,203).
                        Rectangle after = new Rectangle(controlOffset, label.Size);
                        Padding padding = label.Margin;
                        after.Inflate(padding.Right, label.Margin.Top);
                        content.DrawRectangle(Pens.LightGray, after);
                    }

                    // The font family and size come from the element's font, and bold is added
                    // when either the label or the element font is bold.
                    Font fontUsed = new Font(this.Font, (label.Font.Bold || this.Font.Bold) ? this.Font.Style | FontStyle.Bold : this.Font.Style);
                    Shapes.DrawText(content, new Rectangle(controlOffset, label.Size), label.Text, fontUsed, label.TextAlign, label.ForeColor, HotkeyPrefix.None, true);
                }
            }
        }

        /// <summary>
        /// Sets the data table for printing
        /// </summary>
        /// <param name="session">Session list</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void PopulateTestData(IEnumerable<ZALNERO.AUD.AUDData.Session> session)
        {
            // Parse session data        
            if (session == null)
            {
                return;
            }

            // Clearing first keeps repeated calls from adding the same speech records twice.
            this.TestDataList.Clear();

            foreach (ZALNERO.AUD.AUDData.Session currentSession in session)
            {
                // Every speech record is copied regardless of measurement type; SetWRCComments
                // does the filtering.
                foreach (SpeechData data in currentSession.TestDataSet.SpeechDataSet)
                {
                    this.TestDataList.Add(data);
                }
            }
        }        

        /// <summary>
        /// Sets the WRC comments
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetWRCComments()
        {
            // Both early returns happen before Controls.Clear, so with no test data the table
            // container added by InitializeComponent stays in place with no comments set.
            if (this.TestDataList == null)
            {
                return;
            }

            if (this.TestDataList.Count <= 0)
            {
                return;
            }

            this.Controls.Clear();

            // Slot 0 holds the WRC_CC comment, slot 1 WRC_CP and slot 2 WRC_IC; a type with no
            // record leaves its slot null.
            string[] comments = new string[3];
            bool ccEntered = false;
            bool cpEntered = false;
            bool icEntered = false;
            // The first record of each type wins and later ones are ignored, so for records CP
            // "a", CC "b", CP "c", IC "d" the array becomes {"b","a","d"} and the loop stops at
            // "d".
            foreach (SpeechData data in this.TestDataList)
            {
                if (data.Measurementtype == SpeechMeasurementTypes.WRC_CC && !ccEntered)
                {
                    comments[0] = data.WrxComment;
                    ccEntered = true;
                }

                if (data.Measurementtype == SpeechMeasurementTypes.WRC_CP && !cpEntered)
                {
                    comments[1] = data.WrxComment;
                    cpEntered = true;
                }

                if (data.Measurementtype == SpeechMeasurementTypes.WRC_IC && !icEntered)
                {
                    comments[2] = data.WrxComment;
                    icEntered = true;
                }

                // Once all three slots are filled, the remaining records are not scanned.
                if (ccEntered && cpEntered && icEntered)
                {
                    break;
                }
            }

            this.tableContainer.Values = comments;
            this.Controls.Add(this.tableContainer);
        }

        /// <summary>
        /// Clean Up.
        /// </summary>
        /// <param name="disposing">True if the control is being disposed</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            // The base Dispose runs whether or not disposing is true.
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PrintUIWRComments));
            this.tableContainer = new WRCommentsTable();
            this.SuspendLayout();

            // 
            // tableContainer
            // 
            resources.ApplyResources(this.tableContainer, "tableContainer");
            this.tableContainer.Name = "tableContainer";

            // 
            // PrintUIWRComments
            //             
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.tableContainer);
            this.Name = "WRComments";
            this.ResumeLayout(false);            
        }
        #endregion
    }
}
