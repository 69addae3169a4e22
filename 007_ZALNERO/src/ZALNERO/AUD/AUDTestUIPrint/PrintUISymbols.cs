/*
 * Builds a printable legend of audiogram symbols. Sample tone and speech symbols are rendered into
 * two bitmaps, and the symbol table control shows whichever one matches its current Symbols mode;
 * the control's labels and picture are then redrawn onto a print Graphics. The constructor sets
 * defaults and the list of page element types. GetSymbols renders both bitmaps and SetSymbols
 * swaps the shown one, so GetSymbols must run first or the picture box gets a bitmap that has not
 * been rendered yet. The PrintType setter treats each element type as a command that changes
 * ElementSettings and then re-renders. Print applies rotation and an optional border around the
 * copied control content.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using ZALNERO.AUD.AUDTestUIPrint.UI;
using ZenveNo.PrintWizard;
using ZenveNo.UI;
using ZALNERO.AUD.AUDTestUIPrint.Properties;
using ZenveNo.SymbolEditor.Data;
using ZALNERO.AUD.AUDData;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZALNERO.AUD.AUDData.ThresholdInformation;
using ZenveNo.GeneralSuiteAndModuleInterface;
using SymbolLayouts;

namespace ZALNERO.AUD.AUDTestUIPrint
{
    public class PrintUISymbols : PrintElementBase, IPrintable
    {
        /// <summary>
        /// Names of the page element types. The PrintType setter's switch matches on these strings,
        /// so each one must stay equal to the name given in the constructor's PageElementType list.
        /// </summary>
        private const string printBorder = "Border";
        private const string defaultSet = "default";
        private const string symbols = "Symbols";
        private const string rotate = "Rotate";
        private const string speechSymbols = "SpeechSymbols";
        private const string toneSymbols = "ToneSymbols";

        /// <summary>
        /// Speech legend bitmap, rebuilt by GetSymbols and shown when the table is in Speech mode.
        /// </summary>
        private Bitmap pnlImage1;
        /// <summary>
        /// Tone legend bitmap, rebuilt by GetSymbols and shown when the table is in Tone mode.
        /// </summary>
        private Bitmap pnlImage;
        /// <summary>
        /// Shared SymbolManager instance that GetSymbols asks for each sample symbol.
        /// </summary>
        private SymbolManager SymbolManager;
        private IContainer components;
        private SymbolTable symboltable;

        public PrintUISymbols()
        {
            SymbolManager = SymbolManager.Instance ;

            // Runs first because it creates symboltable; SetData, SetSymbols and the SizeChanged
            // handler below all rely on that control existing.
            InitializeComponent();

            PrintName = "Symbols";
            PrintDisplayName = Resources.Symbols;
            ElementSettings.Symbols = Symbols.Tone;

            this.SetData();

            SetPrintTypes = new PageElementTypeCollection(new PageElementType[] {  
                new PageElementType(symbols, Resources.SISI, true),
                new PageElementType(toneSymbols, Resources.ToneSymbols, false),
                new PageElementType(speechSymbols, Resources.SpeechSymbols, false),
                new PageElementType(printBorder, Resources.ToggleBorder, false),
                new PageElementType(rotate, Resources.Rotate, false) });
            // Assigns through base so the command handling in this class's PrintType setter is not
            // triggered during construction.
            base.PrintType = GetPrintTypes[0];

            // Hooked last, so every resize from here on re-renders both bitmaps at the table's
            // current symbol size.
            this.SizeChanged += SymbolsChanged;

        }

        /// <summary>
        /// Re-renders both bitmaps and reattaches the one matching the table's own Symbols mode.
        /// The PrintType setter also calls it directly with null arguments.
        /// </summary>
        private void SymbolsChanged(object c, EventArgs e)
        {
            GetSymbols();
            this.SetSymbols(symboltable.Symbols);
        }

        /// <summary>
        /// When createSymbols is true, both bitmaps are rendered right away and the tone legend is
        /// shown. Without it, the picture stays empty until a resize or a PrintType command
        /// re-renders.
        /// </summary>
        public PrintUISymbols(bool createSymbols) : this()
        {
            if (createSymbols)
            {
                GetSymbols();
                this.SetSymbols(Symbols.Tone);
            }
        }

        public string PrintSettings
        {
            get
            {
                return base.PrintSettings;
            }
            set
            {
                // GetData runs only when the settings string actually changes. SetSymbols still
                // runs every time, so the shown bitmap always follows ElementSettings.Symbols.
                if (value != base.PrintSettings)
                {
                    base.PrintSettings = value;
                    this.GetData();
                }
                this.SetSymbols(ElementSettings.Symbols);
            }
        }

        /// <summary>
        /// Hides the base property. The getter returns the stored base type, but the setter never
        /// stores the value; it only acts on the name. A null value and any name not in the switch
        /// are ignored.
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
                        case printBorder:
                            // Each selection flips the flag, so choosing Border twice restores the
                            // original state.
                            ElementSettings.Border = !ElementSettings.Border;
                            this.SetData();
                            break;
                        case symbols:
                        // The generic Symbols type and ToneSymbols both select the tone legend.
                        case toneSymbols:
                            ElementSettings.Symbols = Symbols.Tone;
                            this.SetSymbols(Symbols.Tone);
                            this.SetData();
                            // SetSymbols alone would show whatever bitmap already exists, which
                            // may not have been rendered yet. This call re-renders and reattaches
                            // the image.
                            SymbolsChanged(null, null);
                                break;
                        case speechSymbols:
                            ElementSettings.Symbols = Symbols.Speech;
                            this.SetSymbols(Symbols.Speech);
                            this.SetData();
                            SymbolsChanged(null, null);
                                break;
                        case rotate:
                            // Rotation steps through 0, 90, 180, 270 and then wraps back to 0. For
                            // example, 270 + 90 = 360 resets to 0.
                            ElementSettings.Rotation = ElementSettings.Rotation + 90;
                            if (ElementSettings.Rotation >= 360)
                            {
                                ElementSettings.Rotation = 0;
                            }
                            
                            // Only quarter turns (90 or 270) mark the table as Rotated; 0 and 180
                            // keep its unrotated layout.
                            if (ElementSettings.Rotation == 0 || ElementSettings.Rotation == 180)
                            {
                                symboltable.Rotated = false;
                            }
                            else
                            {
                                symboltable.Rotated = true;
                            }
                            this.SetData();
                            SymbolsChanged(null, null);
                            break;
                    }
                }
            }
        }

        public void Print(Graphics content, IControl control, bool designMode)
        {
            // Only sets Rotated to true for quarter turns. For 0 or 180 it keeps whatever value
            // the rotate handler last set.
            if (ElementSettings.Rotation != 0 && ElementSettings.Rotation != 180)
            {
                symboltable.Rotated = true;
            }
            content.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            content.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // Matching the print control's size raises SizeChanged when the size differs, which
            // re-renders the bitmaps before drawing.
            this.Size = control.Size;
            // Truncate drops fractional parts of the float bounds, so an X of 10.7 becomes 10.
            Rectangle rect = Rectangle.Truncate(control.PrintBounds);
            // The rectangle is passed by ref, so the rotated bounds returned here are used for
            // both the content and the border.
            Shapes.Rotate(content, ref rect, ElementSettings.Rotation);
            this.Print(content, rect);
            // The border is drawn after the content, so it sits on top of it.
            if (ElementSettings.Border)
            {
                DrawBorder(content, rect);
            }
        }

        /// <summary>
        /// Renders sample symbols for the legend into the tone and speech bitmaps. The shown
        /// picture box is not updated here; callers follow up with SetSymbols.
        /// </summary>
        protected void GetSymbols()
        {
            // A zero or negative symbol size leaves both existing bitmaps untouched.
            if (symboltable.SymbolSize <= 0)
            { return; }

            GridCursor layout = new GridCursor(new Size(symboltable.SymbolSize, symboltable.SymbolSize), 2, 12);
            // The bitmap is 12 cells wide and 3 cells high. For example, a 20×20 cell gives a
            // 240×60 bitmap, filled white so empty cells print as blank.
            pnlImage = new Bitmap(12 * layout.GetCellSize().Width, 3 * layout.GetCellSize().Height);
            using (Graphics gfx = Graphics.FromImage(pnlImage))
            { gfx.FillRectangle(Brushes.White, new Rectangle(new Point(0, 0), pnlImage.Size)); }

            // AIR
            ToneData data = new ToneData(EarSide.Left, THCondidtion.None, ConductionTypes.AirConduction, SubMeasurementTypes.Test, false);
            // One sample point is reused for every tone symbol. Only the ear, conduction and
            // measurement type change between draws.
            TonePoint tPoint = new TonePoint(1000, 60, int.MinValue, ThresholdStatus.Threshold, "", ConductionTypes.AirConduction);
            ZenveNo.SymbolEditor.Data.IASymbol symbol;
            try
            {
                // Each group draws the left ear with the flag false, then true, then the same two
                // for the right ear. That gives four cells per group, in grid order.
                symbol = SymbolManager.GetSymbol(new ThresholdInformation(data, tPoint, false));
                Graphics gfx1 = Graphics.FromImage(pnlImage);
                gfx1.DrawImage(symbol.GetBitmap(SymbolManager.StandardSymbolPrintSize, 600), layout.NextCellRectangle());
                // Set once here and kept for every later tone symbol, including those drawn with
                // the flag false.
                tPoint.MaskedThresholdStatus = ThresholdStatus.Threshold;
                symbol = SymbolManager.GetSymbol(new ThresholdInformation(data, tPoint, true));
                gfx1.DrawImage(symbol.GetBitmap(SymbolManager.StandardSymbolPrintSize, 600), layout.NextCellRectangle());

                // The same ToneData object is changed in place for the right ear. Each new
                // conduction group builds a fresh instance, starting again at the left ear.
                data.Earside = EarSide.Right;
                symbol = SymbolManager.GetSymbol(new ThresholdInformation(data, tPoint, false));
                gfx1.DrawImage(symbol.GetBitmap(SymbolManager.StandardSymbolPrintSize, 600), layout.NextCellRectangle());
                symbol = SymbolManager.GetSymbol(new ThresholdInformation(data, tPoint, true));
                gfx1.DrawImage(symbol.GetBitmap(SymbolManager.StandardSymbolPrintSize, 600), layout.NextCellRectangle());

                // BONE
                data = new ToneData(EarSide.Left, THCondidtion.None, ConductionTypes.BoneConduction, SubMeasurementTypes.Test, false);
                symbol = SymbolManager.GetSymbol(new ThresholdInformation(data, tPoint, false));
                gfx1.DrawImage(symbol.GetBitmap(SymbolManager.StandardSymbolPrintSize, 600), layout.NextCellRectangle());
                symbol = SymbolManager.GetSymbol(new ThresholdInformation(data, tPoint, true));
                gfx1.DrawImage(symbol.GetBitmap(SymbolManager.StandardSymbolPrintSize, 600), layout.NextCellRectangle());

                data.Earside = EarSide.Right;
                symbol = SymbolManager.GetSymbol(new ThresholdInformation(data, tPoint, false));
                gfx1.DrawImage(symbol.GetBitmap(SymbolManager.StandardSymbolPrintSize, 600), layout.NextCellRectangle());
                symbol = SymbolManager.GetSymbol(new ThresholdInformation(data, tPoint, true));
                gfx1.DrawImage(symbol.GetBitmap(SymbolManager.StandardSymbolPrintSize, 600), layout.NextCellRectangle());

                // FF
                data = new ToneData(EarSide.Left, THCondidtion.None, ConductionTypes.FreeField, SubMeasurementTypes.Test, false);
                symbol = SymbolManager.GetSymbol(new ThresholdInformation(data, tPoint, false));
                gfx1.DrawImage(symbol.GetBitmap(SymbolManager.StandardSymbolPrintSize, 600), layout.NextCellRectangle());
                symbol = SymbolManager.GetSymbol(new ThresholdInformation(data, tPoint, true));
                gfx1.DrawImage(symbol.GetBitmap(SymbolManager.StandardSymbolPrintSize, 600), layout.NextCellRectangle());

                data.Earside = EarSide.Right;
                symbol = SymbolManager.GetSymbol(new ThresholdInformation(data, tPoint, false));
                gfx1.DrawImage(symbol.GetBitmap(SymbolManager.StandardSymbolPrintSize, 600), layout.NextCellRectangle());
                symbol = SymbolManager.GetSymbol(new ThresholdInformation(data, tPoint, true));
                gfx1.DrawImage(symbol.GetBitmap(SymbolManager.StandardSymbolPrintSize, 600), layout.NextCellRectangle());

                // MASKING
                data = new ToneData(EarSide.Left, THCondidtion.None, ConductionTypes.AirConduction, SubMeasurementTypes.Masking, false);
                symbol = SymbolManager.GetSymbol(new ThresholdInformation(data, tPoint, false));
                gfx1 = Graphics.FromImage(pnlImage);
                gfx1.DrawImage(symbol.GetBitmap(SymbolManager.StandardSymbolPrintSize, 600), layout.NextCellRectangle());
                symbol = SymbolManager.GetSymbol(new ThresholdInformation(data, tPoint, true));
                gfx1.DrawImage(symbol.GetBitmap(SymbolManager.StandardSymbolPrintSize, 600), layout.NextCellRectangle());

                data.Earside = EarSide.Right;
                symbol = SymbolManager.GetSymbol(new ThresholdInformation(data, tPoint, false));
                gfx1.DrawImage(symbol.GetBitmap(SymbolManager.StandardSymbolPrintSize, 600), layout.NextCellRectangle());
                symbol = SymbolManager.GetSymbol(new ThresholdInformation(data, tPoint, true));
                gfx1.DrawImage(symbol.GetBitmap(SymbolManager.StandardSymbolPrintSize, 600), layout.NextCellRectangle());

                data = new ToneData(EarSide.Left, THCondidtion.None, ConductionTypes.FreeField, SubMeasurementTypes.Masking, false);
                symbol = SymbolManager.GetSymbol(new ThresholdInformation(data, tPoint, false));
                gfx1.DrawImage(symbol.GetBitmap(SymbolManager.StandardSymbolPrintSize, 600), layout.NextCellRectangle());
                symbol = SymbolManager.GetSymbol(new ThresholdInformation(data, tPoint, true));
                gfx1.DrawImage(symbol.GetBitmap(SymbolManager.StandardSymbolPrintSize, 600), layout.NextCellRectangle());

                data.Earside = EarSide.Right;
                symbol = SymbolManager.GetSymbol(new ThresholdInformation(data, tPoint, false));
                gfx1.DrawImage(symbol.GetBitmap(SymbolManager.StandardSymbolPrintSize, 600), layout.NextCellRectangle());
                symbol = SymbolManager.GetSymbol(new ThresholdInformation(data, tPoint, true));
                gfx1.DrawImage(symbol.GetBitmap(SymbolManager.StandardSymbolPrintSize, 600), layout.NextCellRectangle());

                // SPEECH BITMAPS_________________________________________________________________________________________________
                GridCursor layoutspeech = new GridCursor(new Size(symboltable.SymbolSize, symboltable.SymbolSize), 3, 12);
                pnlImage1 = new Bitmap(12 * layoutspeech.GetCellSize().Width, 3 * layoutspeech.GetCellSize().Height);
                using (Graphics gfx4 = Graphics.FromImage(pnlImage1))
                { gfx4.FillRectangle(Brushes.White, new Rectangle(new Point(0, 0), pnlImage1.Size)); }

                SpeechPoint spoint = new SpeechPoint(60, 60, 50, 10, ThresholdStatus.Threshold);

                List<SpeechMeasurementTypes> speechTypes = new List<SpeechMeasurementTypes>();
                speechTypes.Add(SpeechMeasurementTypes.AIDTH);
                speechTypes.Add(SpeechMeasurementTypes.HL);
                speechTypes.Add(SpeechMeasurementTypes.NRT);

                // Each speech type draws 12 symbols: air, bone and free field, each for the left
                // and right ear with the flag false and true. Three types give 36 symbols, exactly
                // the cells the bitmap holds, so a fourth type would need more rows than the
                // bitmap has.
                foreach (SpeechMeasurementTypes speechType in speechTypes)
                {
                    SpeechData ptsp = new SpeechData(EarSide.Left, (EarSide)(-1), (EarSide)(-1), (EarSide)(-1), THCondidtion.None, ConductionTypes.AirConduction, ConductionTypes.AirConduction, speechType, SubMeasurementTypes.Test, false);

                    symbol = SymbolManager.GetSymbol(new ThresholdInformation(ptsp, spoint, false));
                    Graphics gfx2 = Graphics.FromImage(pnlImage1);
                    gfx2.DrawImage(symbol.GetBitmap(ZenveNo.SymbolEditor.Data.SymbolManager.StandardSymbolPrintSize, 600), layoutspeech.NextCellRectangle());
                    symbol = SymbolManager.GetSymbol(new ThresholdInformation(ptsp, spoint, true));
                    gfx2.DrawImage(symbol.GetBitmap(ZenveNo.SymbolEditor.Data.SymbolManager.StandardSymbolPrintSize, 600), layoutspeech.NextCellRectangle());
                    ptsp.EarSide = EarSide.Right;
                    symbol = SymbolManager.GetSymbol(new ThresholdInformation(ptsp, spoint, false));
                    gfx2.DrawImage(symbol.GetBitmap(ZenveNo.SymbolEditor.Data.SymbolManager.StandardSymbolPrintSize, 600), layoutspeech.NextCellRectangle());
                    symbol = SymbolManager.GetSymbol(new ThresholdInformation(ptsp, spoint, true));
                    gfx2.DrawImage(symbol.GetBitmap(ZenveNo.SymbolEditor.Data.SymbolManager.StandardSymbolPrintSize, 600), layoutspeech.NextCellRectangle());

                    // The second conduction argument stays air for every speech entry; only the
                    // first one changes between groups.
                    ptsp = new SpeechData(EarSide.Left, (EarSide)(-1), (EarSide)(-1), (EarSide)(-1), THCondidtion.None, ConductionTypes.BoneConduction, ConductionTypes.AirConduction, speechType, SubMeasurementTypes.Test, false);

                    symbol = SymbolManager.GetSymbol(new ThresholdInformation(ptsp, spoint, false));
                    gfx2.DrawImage(symbol.GetBitmap(ZenveNo.SymbolEditor.Data.SymbolManager.StandardSymbolPrintSize, 600), layoutspeech.NextCellRectangle());
                    symbol = SymbolManager.GetSymbol(new ThresholdInformation(ptsp, spoint, true));
                    gfx2.DrawImage(symbol.GetBitmap(ZenveNo.SymbolEditor.Data.SymbolManager.StandardSymbolPrintSize, 600), layoutspeech.NextCellRectangle());

                    ptsp.EarSide = EarSide.Right;
                    symbol = SymbolManager.GetSymbol(new ThresholdInformation(ptsp, spoint, false));
                    gfx2.DrawImage(symbol.GetBitmap(ZenveNo.SymbolEditor.Data.SymbolManager.StandardSymbolPrintSize, 600), layoutspeech.NextCellRectangle());
                    symbol = SymbolManager.GetSymbol(new ThresholdInformation(ptsp, spoint, true));
                    gfx2.DrawImage(symbol.GetBitmap(ZenveNo.SymbolEditor.Data.SymbolManager.StandardSymbolPrintSize, 600), layoutspeech.NextCellRectangle());

                    ptsp = new SpeechData(EarSide.Left, (EarSide)(-1), (EarSide)(-1), (EarSide)(-1), THCondidtion.None, ConductionTypes.FreeField, ConductionTypes.AirConduction, speechType, SubMeasurementTypes.Test, false);
                    symbol = SymbolManager.GetSymbol(new ThresholdInformation(ptsp, spoint, false));
                    gfx2.DrawImage(symbol.GetBitmap(ZenveNo.SymbolEditor.Data.SymbolManager.StandardSymbolPrintSize, 600), layoutspeech.NextCellRectangle());
                    symbol = SymbolManager.GetSymbol(new ThresholdInformation(ptsp, spoint, true));
                    gfx2.DrawImage(symbol.GetBitmap(ZenveNo.SymbolEditor.Data.SymbolManager.StandardSymbolPrintSize, 600), layoutspeech.NextCellRectangle());

                    ptsp.EarSide = EarSide.Right;
                    symbol = SymbolManager.GetSymbol(new ThresholdInformation(ptsp, spoint, false));
                    gfx2.DrawImage(symbol.GetBitmap(ZenveNo.SymbolEditor.Data.SymbolManager.StandardSymbolPrintSize, 600), layoutspeech.NextCellRectangle());
                    symbol = SymbolManager.GetSymbol(new ThresholdInformation(ptsp, spoint, true));
                    gfx2.DrawImage(symbol.GetBitmap(ZenveNo.SymbolEditor.Data.SymbolManager.StandardSymbolPrintSize, 600), layoutspeech.NextCellRectangle());
                }
            }
            catch (NullReferenceException)
            {
                // A null anywhere in symbol lookup or drawing stops the rest of the rendering. The
                // tone bitmap is already allocated at this point, so it stays with the cells drawn
                // so far.
                ZenveNo.UI.MessageBox.Show(this, Resources.NoAccessToResources, Resources.Error, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Switches the table's mode and attaches the matching bitmap. Any Symbols value other than
        /// Tone or Speech changes the mode but keeps the current image.
        /// </summary>
        private void SetSymbols(Symbols c)
        {
            // The table is created in InitializeComponent, so this guard only matters for calls
            // made before that.
            if (symboltable != null)
            {
                symboltable.Symbols = c;

                if (c == Symbols.Tone)
                {
                    symboltable.PictureBox.Image = pnlImage;
                }
                else if (c == Symbols.Speech)
                {
                    symboltable.PictureBox.Image = pnlImage1;
                }
            }
        }

        /// <summary>
        /// Copies the table's look onto the print surface: a light gray background, then each
        /// visible label as text and each picture box as its image.
        /// </summary>
        protected void Print(Graphics content, Rectangle rect)
        {
            content.FillRectangle(Brushes.LightGray, rect);
            // A control's position is its own location, plus the table's location, plus the print
            // rectangle's origin. For example, a label at (5,4) in a table at (10,10) on a rect at
            // (100,50) draws at (115,64).
            foreach (Control control in GetControls(symboltable))
            {
                if (control is ZenveNo.UI.Label)
                {
                    ZenveNo.UI.Label lblMsg = (ZenveNo.UI.Label)control;
                    if (lblMsg.Visible)
                    {
                        Point point = lblMsg.Location;
                        point.Offset(symboltable.Location);
                        point.Offset(rect.Location);
                        Shapes.DrawText(content, new Rectangle(point, lblMsg.Size), lblMsg.Text, this.Font, lblMsg.TextAlign, this.ForeColor, System.Drawing.Text.HotkeyPrefix.None);
                    }
                }
                else if (control is PictureBox)
                {
                    // Picture boxes are drawn whether or not they are visible, at the image's own
                    // size rather than the box's size. They require an image to be attached.
                    PictureBox pic = (PictureBox)control;
                    Point point = pic.Location;
                    point.Offset(symboltable.Location);
                    point.Offset(rect.Location);
                    content.DrawImage(pic.Image, new Rectangle(point, pic.Image.Size));
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Standard designer dispose pattern; only the component container is released here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The table is added as a child at the Tone setting. AutoScaleMode None keeps the
        /// resource-defined pixel sizes, so the printed positions are not rescaled.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PrintUISymbols));
            this.symboltable = new SymbolTable();
            this.SuspendLayout();
            resources.ApplyResources(this.symboltable, "symboltable");
            this.symboltable.BackColor = Color.White;
            this.symboltable.Name = "symboltable";
            this.symboltable.Symbols = Symbols.Tone;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.symboltable);
            this.Name = "PrintUISymbols";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }

}
