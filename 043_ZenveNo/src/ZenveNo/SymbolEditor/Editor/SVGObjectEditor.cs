/*
 * Hosts a 600 by 600 SVG canvas beside an object list and three property panels, one each for
 * polygons, ellipses and lines, and keeps them in step. Selection starts in ProcessObject, which
 * is reached from the canvas's ObjectSelected event, a list row click or an add button.
 * ProcessObject hides the list, fills the matching panel from the shape and marks that shape as
 * the canvas's selected object. Panel controls then write straight to the selected shape and
 * refresh it, while close, delete and Escape clear the selection and show the rebuilt list again.
 * Border colors and widths chosen here also update shared IASymbol defaults, and a clone button
 * keeps one snapshot of the object list that a second click writes back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZenveNo.SymbolEditor.SVGobjects;
using ZenveNo.SymbolEditor.Data;
using ZenveNo.SymbolEditor.Properties;
using CircleSymbols;
using Polygons;
using SymbolEditor.LineObjects;

namespace ZenveNo.SymbolEditor.Editor
{
    /// <summary>
    /// The canvas is reached through two fields, svgEditorControl and svgEditor, which hold the
    /// same instance. At most one property panel is visible at a time, and the object list is
    /// hidden while a panel is open.
    /// </summary>
    public class SVGObjectEditor : UserControl
    {
        /// <summary>
        /// Snapshot filled by the first pbxClone click and handed back to the canvas by the next;
        /// each new snapshot replaces the old list rather than adding to it.
        /// </summary>
        private List<ISVGObject> oldObjectList = new List<ISVGObject>();
        /// <summary>
        /// Top-left position that ProcessObject moves every property panel to before showing it.
        /// </summary>
        private readonly Point
            LocationPoint = new Point(604, 366);
        /// <summary>
        /// Same instance as svgEditorControl, assigned in the constructor after InitializeComponent
        /// creates it; most methods use this name.
        /// </summary>
        private readonly SVGEditorControl svgEditor;
        /// <summary>
        /// The Selected fields hold the last polygon, line and ellipse opened in a panel.
        /// ProcessObject is the only method that sets them, and nothing here clears them, so after
        /// a panel closes they still point to the old shape and EnableDefaultIfSame still tests it.
        /// </summary>
        private PolygonObject SelectedPoly;
        private SvgLine SelectedLine;
        private CircleObject SelectedCircle;

        /// <summary>
        /// Owns designer-created components such as imageList1 and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        private SVGEditorControl svgEditorControl;
        private ImageList imageList1;
        private ListView listView1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Panel ObjectListPanel;
        private Panel EllipsePanel;
        private Label label1;
        private Label label2;
        private PictureBox pbxCloseEllipse;
        private Panel EllipseFillColorPanel;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label3;
        private Panel EllipseBorderColorPanel;
        private Label label7;
        private PictureBox pbxDown;
        private PictureBox pbxLeft;
        private PictureBox pbxRight;
        private PictureBox pbxUp;
        private ZenveNo.UI.Button btnAddPolygon;
        private ZenveNo.UI.Button btnAddEllipse;
        private ZenveNo.UI.Button btnAddLine;
        private Panel LinePanel;
        private ZenveNo.UI.Button btnDeleteLine;
        private Label label8;
        private PictureBox pbxCloseLine;
        private Panel LineColorPanel;
        private Label label9;
        private Label label10;
        private Label label11;
        private ZenveNo.UI.NumericUpDown nudBorderWidth;
        private ZenveNo.UI.NumericUpDown nudLayer;
        private ZenveNo.UI.Button btnDeleteEllipse;
        private ZenveNo.UI.NumericUpDown EllipseWidth;
        private ZenveNo.UI.NumericUpDown EllipseHeight;
        private ZenveNo.UI.NumericUpDown EllipseBorderWidth;
        private ZenveNo.UI.NumericUpDown EllipseLayer;
        private PictureBox picWarningBorder;
        private ZenveNo.UI.CheckBox checkBoxGreyOut;
        private ZenveNo.UI.Button clearAllToolStripButton;
        private PictureBox pbxClone;
        private Label label12;
        private Label label13;
        private Label label14;
        private Label label15;
        private PictureBox pbxClosePolygon;
        private Label label16;
        private ZenveNo.UI.Button btnDeletePolygon;
        private ZenveNo.UI.NumericUpDown PolyPropLayer;
        private ZenveNo.UI.NumericUpDown PolyPropWidth;
        private PictureBox picWarningLine;
        private Panel PolyBorderColorPanel;
        private Panel PolyFillColorPanel;
        private Panel PolygonPanel;

        /// <summary>
        /// Raised each time the canvas raises its own SymbolHasChangedEvent; FireSymbolHasChanged
        /// does the relaying.
        /// </summary>
        public event SVGEditorControl.SymbolHasChanged SymbolHasChangedEvent;

        /// <summary>
        /// Returns the canvas's own list field, so adding to or removing from the result changes
        /// what the canvas draws without going through SetObjects.
        /// </summary>
        internal List<ISVGObject> GetObjectList()
        {
            return svgEditor.objectList;
        }

        /// <summary>
        /// Loads the objects into the canvas, redraws, then resets the selection so no panel stays
        /// open on a shape from the previous set.
        /// </summary>
        internal void SetObjectList(List<ISVGObject> value)
        {
            svgEditor.SetObjects(value);
            svgEditor.Refresh();
            ResetSelection();
        }

        /// <summary>
        /// Escape acts like closing whichever panel is open: selection cleared, drawing mode off,
        /// all panels hidden and the list rebuilt. Returning true marks the key as handled so it is
        /// not processed further.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                svgEditor.selectedObject = null;
                svgEditor.IsDrawing = false;
                PolygonPanel.Visible = EllipsePanel.Visible = LinePanel.Visible = false;
                svgEditor.Refresh();
                ObjectListPanel.Visible = true;
                UpdateObjectList();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        public void SetSymbolKey(string Key)
        {
            svgEditorControl.SetSymbolKey = Key;
        }

        /// <summary>
        /// InitializeComponent must run first because it creates svgEditorControl and the arrow
        /// boxes that the following lines subscribe to.
        /// </summary>
        public SVGObjectEditor()
        {
            InitializeComponent();
            svgEditor = svgEditorControl;
            svgEditorControl.ObjectSelected += ProcessObject;
            svgEditorControl.SymbolHasChangedEvent += FireSymbolHasChanged;

            // Only the four arrow boxes get the hover highlight.
            pbxDown.MouseEnter += ChangeImage;
            pbxLeft.MouseEnter += ChangeImage;
            pbxRight.MouseEnter += ChangeImage;
            pbxUp.MouseEnter += ChangeImage;

            pbxDown.MouseLeave += LeaveImage;
            pbxLeft.MouseLeave += LeaveImage;
            pbxRight.MouseLeave += LeaveImage;
            pbxUp.MouseLeave += LeaveImage;

        }

        /// <summary>
        /// Opens the property panel that matches the exact runtime type of the object. The type
        /// check uses exact equality, so subclasses of these shapes open no panel and only hide the
        /// list and any open panel. A null object only refreshes the list and canvas.
        /// </summary>
        private void ProcessObject(ISVGObject e)
        {
            if (e != null)
            {
                ObjectListPanel.Visible = false;
                PolygonPanel.Visible = EllipsePanel.Visible = LinePanel.Visible = false;

                // Each branch assigns its Selected field before setting any control value, so a
                // change handler raised by these assignments writes to the newly chosen shape
                // rather than the previous one.
                if (e.GetType() == typeof(PolygonObject))
                {
                    SelectedPoly = (PolygonObject)e;
                    PolygonPanel.Location = LocationPoint;
                    PolyPropLayer.Value = SelectedPoly.Layer();
                    PolyPropWidth.Value = SelectedPoly.BorderWidth;
                    PolyBorderColorPanel.BackColor = SelectedPoly.GetBorderColor();
                    PolyFillColorPanel.BackColor = SelectedPoly.GetFillColor();
					
                    PolygonPanel.Visible = true;
					
                    // IsDrawing together with selectedObject tells the canvas which shape is being
                    // edited; every close, delete and Escape path resets both.
                    svgEditor.IsDrawing = true;
                    svgEditor.selectedObject = SelectedPoly;
					
                    UpdateObjectList();
                    svgEditor.Refresh();
                    // Sets the warning icons for the current border and fill pair as soon as the
                    // panel opens.
                    EnableDefaultIfSame(SelectedPoly.GetBorderColor());
                }


                if (e.GetType() == typeof(CircleObject))
                {
                    SelectedCircle = (CircleObject) e;

                    EllipsePanel.Location = LocationPoint;
                    EllipseLayer.Value = SelectedCircle.Layer();
                    EllipseFillColorPanel.BackColor = SelectedCircle.GetFillColor();
                    EllipseHeight.Value = SelectedCircle.Height;
                    EllipseWidth.Value = SelectedCircle.Width;
                    EllipseBorderColorPanel.BackColor = SelectedCircle.GetBorderColor();
                    EllipseFillColorPanel.BackColor = SelectedCircle.GetFillColor();
                    EllipseLayer.Value = SelectedCircle.Layer();
                    EllipseBorderWidth.Value = SelectedCircle.BorderWidth;
                    EllipsePanel.Visible = true;


                    svgEditor.IsDrawing = true;
                    svgEditor.selectedObject = SelectedCircle;
                    UpdateObjectList();
                    svgEditor.Refresh();
                    EnableDefaultIfSame(SelectedCircle.GetBorderColor());
                }

                // Lines have no fill color, so this branch skips EnableDefaultIfSame and the
                // warning icons keep their previous state.
                if (e.GetType() == typeof(SvgLine))
                {
                    SelectedLine = (SvgLine)e;
                    LinePanel.Location = LocationPoint;
                    nudBorderWidth.Value = SelectedLine.BorderWidth;
                    nudLayer.Value = SelectedLine.Layer();
                    LineColorPanel.BackColor = SelectedLine.GetLineColor();
                    LinePanel.Visible = true;

                    svgEditor.IsDrawing = true;
                    svgEditor.selectedObject = SelectedLine;
                    UpdateObjectList();
                    svgEditor.Refresh();
                }
            }
            else
            {
                // A null object opens no panel; the list and canvas are only redrawn.
                UpdateObjectList();
                svgEditor.Refresh();
            }
        }

        /// <summary>
        /// Returns the editor to list mode. SetObjectList calls it, and the close and delete
        /// handlers repeat the same steps for their own panel.
        /// </summary>
        private void ResetSelection()
        {
            svgEditor.selectedObject = null;
            svgEditor.IsDrawing = false;
            LinePanel.Visible = false;
            svgEditor.Refresh();
            ObjectListPanel.Visible = true;
            UpdateObjectList();
            EllipsePanel.Visible = LinePanel.Visible = PolygonPanel.Visible = false;
        }

        /// <summary>
        /// CreateObject's result goes straight into ProcessObject, so the new ellipse opens in its
        /// panel at once.
        /// </summary>
        private void AddEllipseClick(object e, EventArgs g)
        {
            this.ProcessObject(this.svgEditor.CreateObject(SVGEditorControl.SVGType.Ellipse));
            this.svgEditor.Refresh();
        }

        /// <summary>
        /// The new layer shows in the object list only when UpdateObjectList next rebuilds it.
        /// </summary>
        private void circlePropLayer_Change(object e, EventArgs g)
        {
            SelectedCircle.ObjectLayer = EllipseLayer.Value;
            SelectedCircle.Refresh();
        }

        private void circlePropHeight_Change(object e, EventArgs g)
        {
            SelectedCircle.Height = EllipseHeight.Value;
            SelectedCircle.Refresh();
        }

        private void circlePropWidth_Change(object e, EventArgs g)
        {
            SelectedCircle.Width = EllipseWidth.Value;
            SelectedCircle.Refresh();
        }

       /// <summary>
       /// Besides the ellipse's own border width, this sets the static IASymbol.DefaultScale, so
       /// the last border width chosen in any of the three panels becomes the shared default.
       /// </summary>
       private void circlePropBorderWidth_Change(object e, EventArgs g)
        {
            SelectedCircle.BorderWidth = EllipseBorderWidth.Value;
            IASymbol.DefaultScale = EllipseBorderWidth.Value;
            SelectedCircle.Refresh();
        }

        /// <summary>
        /// ShowDialog's result is not checked. On cancel the dialog's Color still holds the panel
        /// color set just before, so the old color is applied again and also written to
        /// IASymbol.DefaultColor.
        /// </summary>
        private void CirclePropColor_Click
            (object e, EventArgs g)
        {
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.SolidColorOnly = true;
            colorDialog.Color = EllipseBorderColorPanel.BackColor;
            colorDialog.FullOpen = true;
            colorDialog.ShowDialog();
            IASymbol.DefaultColor = colorDialog.Color;
            EllipseBorderColorPanel.BackColor = colorDialog.Color;
            SelectedCircle.SetBorderColor(colorDialog.Color);
            SelectedCircle.Refresh();
            EnableDefaultIfSame(colorDialog.Color);
        }

        /// <summary>
        /// Fill changes leave IASymbol.DefaultColor alone; only border and line colors feed that
        /// default.
        /// </summary>
        private void CircleFillColor_Click(object e, EventArgs g)
        {
            ColorDialog colorDialog1 = new ColorDialog();
            colorDialog1.SolidColorOnly = true;
            colorDialog1.Color = EllipseFillColorPanel.BackColor;
            colorDialog1.FullOpen = true;
            colorDialog1.ShowDialog();
            EllipseFillColorPanel.BackColor = colorDialog1.Color;
            SelectedCircle.SetFillColor(colorDialog1.Color);
            SelectedCircle.Refresh();
            EnableDefaultIfSame(colorDialog1.Color);
        }

        /// <summary>
        /// Handler for the ellipse panel's close cross: the shape stays in the list with its edits,
        /// and only the selection is dropped.
        /// </summary>
        private void circlePropPanel_Deactivate
            (object e, EventArgs g)
        {
            svgEditor.selectedObject = null;
            svgEditor.IsDrawing = false;
            EllipsePanel.Visible = false;
            svgEditor.Refresh();
            ObjectListPanel.Visible = true;
            UpdateObjectList();
        }

        /// <summary>
        /// Removes whatever the canvas marks as selected, which ProcessObject set to this ellipse;
        /// SelectedCircle still refers to the removed shape afterwards.
        /// </summary>
        private void DeleteCircleClick
            (object e, EventArgs g)
        {
            svgEditor.objectList.Remove(svgEditor.selectedObject);
            svgEditor.selectedObject = null;
            svgEditor.IsDrawing = false;
            EllipsePanel.Visible = false;
            svgEditor.Refresh();
            ObjectListPanel.Visible = true;
            UpdateObjectList();
        }

        /// <summary>
        /// Enables all four arrows, then disables each one whose bound the position equals exactly.
        /// The bounds 20 and 580 sit 20 inside the 600-pixel canvas; 40-pixel steps from 20 reach
        /// 580 after 14 moves, so a position on that grid lands on each bound.
        /// </summary>
        private void UpdateArrows()
        {
            pbxDown.Enabled = true;
            pbxLeft.Enabled = true;
            pbxRight.Enabled = true;
            pbxUp.Enabled = true;

            if (SelectedCircle.Position.X == 20){pbxLeft.Enabled = false;}
            if (SelectedCircle.Position.X == 580) {pbxRight.Enabled = false;}
            if (SelectedCircle.Position.Y == 20) { pbxUp.Enabled = false; }
            if (SelectedCircle.Position.Y == 580) { pbxDown.Enabled = false; }
        }

        /// <summary>
        /// Y shrinks when moving up because screen coordinates grow downward; the move happens only
        /// while Y is above 20.
        /// </summary>
        private void CircleTransformUp(object e, EventArgs g)
        {
            if (SelectedCircle.Position.Y > 20)
            {
                SelectedCircle.Position.Y = SelectedCircle.Position.Y - 40;
                UpdateArrows();
                SelectedCircle.Refresh();
            }
        }

        /// <summary>
        /// Moves down 40 only while Y is below 580, then refreshes the arrow states.
        /// </summary>
        private void CircleTransformDown(object e, EventArgs g)
        {
            if (SelectedCircle.Position.Y < 580)
            {
                SelectedCircle.Position.Y = SelectedCircle.Position.Y + 40;
                UpdateArrows();
                SelectedCircle.Refresh();
            }
           
        }

        /// <summary>
        /// Moves left 40 only while X is above 20.
        /// </summary>
        private void CircleTransformLeft(object e, EventArgs g)
        {
            if (SelectedCircle.Position.X > 20)
            {
                SelectedCircle.Position.X = SelectedCircle.Position.X - 40;
                UpdateArrows();
                SelectedCircle.Refresh();
            }
        }

        /// <summary>
        /// Moves right 40 only while X is below 580.
        /// </summary>
        private void CircleTransformRight(object e, EventArgs g)
        {
            if (SelectedCircle.Position.X < 580)
            {
                SelectedCircle.Position.X = SelectedCircle.Position.X + 40;
                UpdateArrows();
                SelectedCircle.Refresh();
            }
        }

        /// <summary>
        /// Hover highlight for the arrow boxes; LeaveImage turns the back color transparent again.
        /// </summary>
        private void ChangeImage
            (object sender, EventArgs e)
        {
            PictureBox pictureBox = (PictureBox) sender;
            pictureBox.BackColor = Color.LightBlue;
        }

        private void LeaveImage
            (object sender, EventArgs e)
        {
            PictureBox pictureBox = (PictureBox)sender;
            pictureBox.BackColor = Color.Transparent;
        }

        /// <summary>
        /// A new polygon opens in its panel immediately, as with ellipses.
        /// </summary>
        private void AddPolygonClick
            (object e, EventArgs g)
        {
            this.ProcessObject(this.svgEditor.CreateObject(SVGEditorControl.SVGType.Polygon));
            this.svgEditor.Refresh();
        }

        /// <summary>
        /// Same pattern as the ellipse layer handler, applied to SelectedPoly.
        /// </summary>
        private void polyPropLayer_Change(object e, EventArgs g)
        {
            SelectedPoly.ObjectLayer = PolyPropLayer.Value;
            SelectedPoly.Refresh();
        }

        /// <summary>
        /// Also sets the shared IASymbol.DefaultScale, as the ellipse and line width handlers do.
        /// </summary>
        private void polyPropWidth_Change(object e, EventArgs g)
        {
            SelectedPoly.BorderWidth = PolyPropWidth.Value;
            IASymbol.DefaultScale = PolyPropWidth.Value;
            SelectedPoly.Refresh();
        }

        /// <summary>
        /// Border color for the polygon: updates IASymbol.DefaultColor, the swatch, the shape and
        /// the warning icon, and reapplies the old color on cancel.
        /// </summary>
        private void PolyBorderColor_Click
            (object e, EventArgs g)
        {
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.SolidColorOnly = true;
            colorDialog.Color = PolyBorderColorPanel.BackColor;
            colorDialog.FullOpen = true;
            colorDialog.ShowDialog();
            IASymbol.DefaultColor = colorDialog.Color;
            PolyBorderColorPanel.BackColor = colorDialog.Color;
            SelectedPoly.SetBorderColor(colorDialog.Color);
            SelectedPoly.Refresh();
            EnableDefaultIfSame(colorDialog.Color);
        }

        /// <summary>
        /// Polygon fill color; like the ellipse fill, it leaves IASymbol.DefaultColor unchanged.
        /// </summary>
        private void FillPropColor_Click
            (object e, EventArgs g)
        {
            ColorDialog colorDialog1 = new ColorDialog();
            colorDialog1.SolidColorOnly = true;
            colorDialog1.Color = PolyFillColorPanel.BackColor;
            colorDialog1.FullOpen = true;
            colorDialog1.ShowDialog();
            PolyFillColorPanel.BackColor = colorDialog1.Color;
            SelectedPoly.SetFillColor(colorDialog1.Color);
            SelectedPoly.Refresh();
            EnableDefaultIfSame(colorDialog1.Color);
        }

        /// <summary>
        /// Close cross for the polygon panel; the polygon keeps its edits.
        /// </summary>
        private void polyPropPanel_Deactivate
            (object e, EventArgs g)
        {
            svgEditor.selectedObject = null;
            svgEditor.IsDrawing = false;
            PolygonPanel.Visible = false;
            svgEditor.Refresh();
            ObjectListPanel.Visible = true;
            UpdateObjectList();
        }

        /// <summary>
        /// Deletes the canvas's selected object, which ProcessObject set to SelectedPoly.
        /// </summary>
        private void DeletePolygonClick
            (object e, EventArgs g)
        {
            svgEditor.objectList.Remove(svgEditor.selectedObject);
            svgEditor.selectedObject = null;
            svgEditor.IsDrawing = false;
            PolygonPanel.Visible = false;
            svgEditor.Refresh();
            ObjectListPanel.Visible = true;
            UpdateObjectList();
        }

        /// <summary>
        /// A new line opens in the line panel immediately.
        /// </summary>
        private void AddLineClick
            (object e, EventArgs g)
        {
            this.ProcessObject(this.svgEditor.CreateObject(SVGEditorControl.SVGType.Line));
            this.svgEditor.Refresh();
        }

        /// <summary>
        /// Updates IASymbol.DefaultColor like the border pickers, but no warning icon is checked
        /// because lines have only one color.
        /// </summary>
        private void LineColor_Click
            (object e, EventArgs g)
        {
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.SolidColorOnly = true;
            colorDialog.Color = LineColorPanel.BackColor;
            colorDialog.FullOpen = true;
            colorDialog.ShowDialog();
            IASymbol.DefaultColor = colorDialog.Color;
            LineColorPanel.BackColor = colorDialog.Color;
            SelectedLine.SetLineColor(colorDialog.Color);
            SelectedLine.Refresh();
        }

        /// <summary>
        /// Writes the line's layer from nudLayer.
        /// </summary>
        private void linePropLayer_Change(object e, EventArgs g)
        {
            SelectedLine.ObjectLayer = nudLayer.Value;
            SelectedLine.Refresh();
        }

        /// <summary>
        /// Sets the line's width and the shared IASymbol.DefaultScale.
        /// </summary>
        private void linePropWidth_Change(object e, EventArgs g)
        {
            SelectedLine.BorderWidth = nudBorderWidth.Value;
            IASymbol.DefaultScale = nudBorderWidth.Value;
            SelectedLine.Refresh();
        }

        /// <summary>
        /// Removes the selected line from the canvas list and returns to list mode.
        /// </summary>
        private void DeleteLineClick
            (object e, EventArgs g)
        {
            svgEditor.objectList.Remove(svgEditor.selectedObject);
            svgEditor.selectedObject = null;
            svgEditor.IsDrawing = false;
            LinePanel.Visible = false;
            svgEditor.Refresh();
            ObjectListPanel.Visible = true;
            UpdateObjectList();
        }

        /// <summary>
        /// Close cross for the line panel.
        /// </summary>
        private void linePropPanel_Deactivate
            (object e, EventArgs g)
        {
            svgEditor.selectedObject = null;
            svgEditor.IsDrawing = false;
            LinePanel.Visible = false;
            svgEditor.Refresh();
            ObjectListPanel.Visible = true;
            UpdateObjectList();
        }

        #region Update Object List
        /// <summary>
        /// Clears the list and refills it from the canvas's objects in list order. Each row's text
        /// is the object's layer, its image index is 1 for the selected object and 0 otherwise, and
        /// its Tag holds the object itself so a click can reopen it. The type text uses exact type
        /// tests, so an object of any other type gets a row with no type text.
        /// </summary>
        public void UpdateObjectList()
        {
            listView1.Items.Clear();

            for (int i = 0; i < svgEditor.objectList.Count; i++)
            {
                // Compares references, so only the very object the canvas holds as selected gets
                // image index 1.
                if (svgEditor.selectedObject == svgEditor.objectList[i])
                {
                    ListViewItem item1 = listView1.Items.Add(svgEditor.objectList[i].Layer().ToString(), 1);
                    item1.Tag = svgEditor.objectList[i];
                    if (svgEditor.objectList[i].GetType() == typeof(PolygonObject))
                    { item1.SubItems.Add(Resources.TextPolygon);}
                    if (svgEditor.objectList[i].GetType() == typeof(CircleObject))
                    { item1.SubItems.Add(Resources.TextEllipse);}
                    if (svgEditor.objectList[i].GetType() == typeof(SvgLine))
                    { item1.SubItems.Add(Resources.TextLine);}
                }
                else
                {
                    ListViewItem item2 = listView1.Items.Add(svgEditor.objectList[i].Layer().ToString(), 0);
                    item2.Tag = svgEditor.objectList[i];
                    if (svgEditor.objectList[i].GetType() == typeof(PolygonObject))
                    { item2.SubItems.Add(Resources.TextPolygon);}
                    if (svgEditor.objectList[i].GetType() == typeof(CircleObject))
                    { item2.SubItems.Add(Resources.TextEllipse);}
                    if (svgEditor.objectList[i].GetType() == typeof(SvgLine))
                    { item2.SubItems.Add(Resources.TextLine);}
                }
            }
        }

        /// <summary>
        /// Uses only the first selected row; with no row selected nothing happens.
        /// </summary>
        private void ListView1_Click(object e, EventArgs g)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                ISVGObject item = (ISVGObject)listView1.SelectedItems[0].Tag;
                this.ProcessObject(item);

                svgEditor.Refresh();
            }
        }
        #endregion

        #region Brush Color Transfer Events
        /// <summary>
        /// When border and fill differ, shows the warning icon and stores SvgColor, the color just
        /// picked, in the icon's Tag for the click handlers; equal colors hide the icon and clear
        /// the Tag. The ellipse and polygon checks run separately on whichever shapes have been
        /// opened. Example: a red border over a white fill with SvgColor red shows the icon tagged
        /// red.
        /// </summary>
        private void EnableDefaultIfSame(Color SvgColor)
        {
            if (SelectedCircle != null)
            {
                if (SelectedCircle.GetBorderColor() != SelectedCircle.GetFillColor())
                {
                    picWarningBorder.Visible = true;
                    picWarningBorder.Tag = SvgColor;
                }
                else
                {
                    picWarningBorder.Visible = false;
                    picWarningBorder.Tag = null;
                }
            }

            if (SelectedPoly != null)
            {
                if (SelectedPoly.GetBorderColor() != SelectedPoly.GetFillColor())
                {
                    picWarningLine.Visible = true;
                    picWarningLine.Tag = SvgColor;
                }
                else
                {
                    picWarningLine.Visible = false;
                    picWarningLine.Tag = null;
                }
            }
        }

        /// <summary>
        /// Copies the tagged color onto the side that differs: if the border already equals it, the
        /// fill takes it, otherwise the border does. Example: picking a blue fill under a red
        /// border tags blue, so the border turns blue. The icon is hidden but its Tag is kept.
        /// </summary>
        private void picWarning_Click(object sender, EventArgs e)
        {
            var currentColor = (Color)picWarningBorder.Tag;

            if (SelectedCircle.GetBorderColor() == currentColor)
            {
                SelectedCircle.SetFillColor(currentColor);
                EllipseFillColorPanel.BackColor = currentColor;
            }
            else
            {
                SelectedCircle.SetBorderColor(currentColor);
                EllipseBorderColorPanel.BackColor = currentColor;
            }

            SelectedCircle.Refresh();
            picWarningBorder.Visible = false;
        }

        /// <summary>
        /// Same steps as picWarning_Click, using the polygon panel's icon, shape and swatches.
        /// </summary>
        private void picWarningLine_Click(object sender, EventArgs e)
        {
            var currentColor = (Color)picWarningLine.Tag;

            if (SelectedPoly.GetBorderColor() == currentColor)
            {
                SelectedPoly.SetFillColor(currentColor);
                PolyFillColorPanel.BackColor = currentColor;
            }
            else
            {
                SelectedPoly.SetBorderColor(currentColor);
                PolyBorderColorPanel.BackColor = currentColor;
            }

            SelectedPoly.Refresh();
            picWarningLine.Visible = false;
        }

        #endregion

        #region Utility Save Buttons Event

        /// <summary>
        /// Passes the box's checked state on to the canvas's GreyOut property.
        /// </summary>
        private void checkBoxGreyOut_CheckedChanged(object sender, EventArgs e)
        {
            svgEditorControl.GreyOut = checkBoxGreyOut.Checked;
        }

        /// <summary>
        /// Empties the canvas's list in place; an open panel and the canvas's selectedObject are
        /// left unchanged.
        /// </summary>
        private void clearAllToolStripButton_Click(object sender, EventArgs e)
        {
            svgEditor.objectList.Clear();
            svgEditor.Refresh();
            UpdateObjectList();
            svgEditor.Refresh();
        }

        /// <summary>
        /// pbxClone's BackColor serves as the toggle. When it is transparent, each item of
        /// CurrentObjectList is cloned into a new snapshot and the box turns light grey. Otherwise
        /// the snapshot goes to CopyObjects, the canvas and list are redrawn, and the box returns
        /// to transparent.
        /// </summary>
        private void pbxClone_Click(object sender, EventArgs e)
        {
            if (pbxClone.BackColor == Color.Transparent)
            {
                oldObjectList = new List<ISVGObject>();
                foreach (var item in svgEditor.CurrentObjectList)
                {
                    oldObjectList.Add(item.Clone());
                }
                pbxClone.BackColor = Color.LightGray;
            }
            else
            {
                svgEditor.CopyObjects(oldObjectList);
                svgEditor.Refresh();
                UpdateObjectList();
                svgEditor.Refresh();
                pbxClone.BackColor = Color.Transparent;
            }
        }

        #endregion

        /// <summary>
        /// The null check skips raising the event when nothing is subscribed.
        /// </summary>
        private void FireSymbolHasChanged()
        {
            if (SymbolHasChangedEvent != null) SymbolHasChangedEvent();
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base class
        /// release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout that builds the list panel, the three property panels and the canvas,
        /// which is fixed at 600 by 600 to match the 20 to 580 arrow bounds. It caps ellipse width
        /// and height at 600, keeps border widths at 1 or more and wires every click and value
        /// handler above. The panels are added to this control before the canvas.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SVGObjectEditor));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.ObjectListPanel = new System.Windows.Forms.Panel();
            this.pbxClone = new System.Windows.Forms.PictureBox();
            this.clearAllToolStripButton = new ZenveNo.UI.Button();
            this.checkBoxGreyOut = new ZenveNo.UI.CheckBox();
            this.btnAddPolygon = new ZenveNo.UI.Button();
            this.btnAddEllipse = new ZenveNo.UI.Button();
            this.btnAddLine = new ZenveNo.UI.Button();
            this.EllipsePanel = new System.Windows.Forms.Panel();
            this.EllipseFillColorPanel = new System.Windows.Forms.Panel();
            this.EllipseBorderColorPanel = new System.Windows.Forms.Panel();
            this.picWarningBorder = new System.Windows.Forms.PictureBox();
            this.EllipseHeight = new ZenveNo.UI.NumericUpDown();
            this.EllipseBorderWidth = new ZenveNo.UI.NumericUpDown();
            this.EllipseLayer = new ZenveNo.UI.NumericUpDown();
            this.EllipseWidth = new ZenveNo.UI.NumericUpDown();
            this.btnDeleteEllipse = new ZenveNo.UI.Button();
            this.pbxRight = new System.Windows.Forms.PictureBox();
            this.pbxLeft = new System.Windows.Forms.PictureBox();
            this.pbxDown = new System.Windows.Forms.PictureBox();
            this.pbxUp = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pbxCloseEllipse = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.LinePanel = new System.Windows.Forms.Panel();
            this.nudBorderWidth = new ZenveNo.UI.NumericUpDown();
            this.nudLayer = new ZenveNo.UI.NumericUpDown();
            this.btnDeleteLine = new ZenveNo.UI.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.pbxCloseLine = new System.Windows.Forms.PictureBox();
            this.LineColorPanel = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.svgEditorControl = new SVGEditorControl();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.pbxClosePolygon = new System.Windows.Forms.PictureBox();
            this.label16 = new System.Windows.Forms.Label();
            this.btnDeletePolygon = new ZenveNo.UI.Button();
            this.PolyPropLayer = new ZenveNo.UI.NumericUpDown();
            this.PolyPropWidth = new ZenveNo.UI.NumericUpDown();
            this.picWarningLine = new System.Windows.Forms.PictureBox();
            this.PolyBorderColorPanel = new System.Windows.Forms.Panel();
            this.PolyFillColorPanel = new System.Windows.Forms.Panel();
            this.PolygonPanel = new System.Windows.Forms.Panel();
            this.ObjectListPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxClone)).BeginInit();
            this.EllipsePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picWarningBorder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxCloseEllipse)).BeginInit();
            this.LinePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxCloseLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxClosePolygon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWarningLine)).BeginInit();
            this.PolygonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "item0");
            this.imageList1.Images.SetKeyName(1, "item1");
            this.imageList1.Images.SetKeyName(2, "item2");
            // 
            // listView1
            // 
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            resources.ApplyResources(this.listView1, "listView1");
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listView1.LargeImageList = this.imageList1;
            this.listView1.Name = "listView1";
            this.listView1.SmallImageList = this.imageList1;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.Click += new System.EventHandler(this.ListView1_Click);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // ObjectListPanel
            // 
            this.ObjectListPanel.BackColor = System.Drawing.Color.Transparent;
            this.ObjectListPanel.Controls.Add(this.pbxClone);
            this.ObjectListPanel.Controls.Add(this.clearAllToolStripButton);
            this.ObjectListPanel.Controls.Add(this.checkBoxGreyOut);
            this.ObjectListPanel.Controls.Add(this.btnAddPolygon);
            this.ObjectListPanel.Controls.Add(this.btnAddEllipse);
            this.ObjectListPanel.Controls.Add(this.btnAddLine);
            this.ObjectListPanel.Controls.Add(this.listView1);
            resources.ApplyResources(this.ObjectListPanel, "ObjectListPanel");
            this.ObjectListPanel.Name = "ObjectListPanel";
            // 
            // pbxClone
            // 
            this.pbxClone.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxClone.Image = Resources.SymbolIcon141;
            resources.ApplyResources(this.pbxClone, "pbxClone");
            this.pbxClone.Name = "pbxClone";
            this.pbxClone.TabStop = false;
            this.pbxClone.Click += new System.EventHandler(this.pbxClone_Click);
            // 
            // clearAllToolStripButton
            // 
            resources.ApplyResources(this.clearAllToolStripButton, "clearAllToolStripButton");
            this.clearAllToolStripButton.Image = Resources.delete16;
            this.clearAllToolStripButton.ImageTransparentColor = System.Drawing.Color.Empty;
            this.clearAllToolStripButton.Name = "clearAllToolStripButton";
            this.clearAllToolStripButton.Click += new System.EventHandler(this.clearAllToolStripButton_Click);
            // 
            // checkBoxGreyOut
            // 
            resources.ApplyResources(this.checkBoxGreyOut, "checkBoxGreyOut");
            this.checkBoxGreyOut.Checked = true;
            this.checkBoxGreyOut.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxGreyOut.ForeColor = System.Drawing.Color.White;
            this.checkBoxGreyOut.Image = null;
            this.checkBoxGreyOut.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxGreyOut.Name = "checkBoxGreyOut";
            this.checkBoxGreyOut.UseVisualStyleBackColor = true;
            this.checkBoxGreyOut.CheckedChanged += new System.EventHandler(this.checkBoxGreyOut_CheckedChanged);
            // 
            // btnAddPolygon
            // 
            resources.ApplyResources(this.btnAddPolygon, "btnAddPolygon");
            this.btnAddPolygon.Image = Resources.add16;
            this.btnAddPolygon.ImageTransparentColor = System.Drawing.Color.Empty;
            this.btnAddPolygon.Name = "btnAddPolygon";
            this.btnAddPolygon.Click += new System.EventHandler(this.AddPolygonClick);
            // 
            // btnAddEllipse
            // 
            resources.ApplyResources(this.btnAddEllipse, "btnAddEllipse");
            this.btnAddEllipse.Image = Resources.add16;
            this.btnAddEllipse.ImageTransparentColor = System.Drawing.Color.Empty;
            this.btnAddEllipse.Name = "btnAddEllipse";
            this.btnAddEllipse.Click += new System.EventHandler(this.AddEllipseClick);
            // 
            // btnAddLine
            // 
            resources.ApplyResources(this.btnAddLine, "btnAddLine");
            this.btnAddLine.Image = Resources.add16;
            this.btnAddLine.ImageTransparentColor = System.Drawing.Color.Empty;
            this.btnAddLine.Name = "btnAddLine";
            this.btnAddLine.Click += new System.EventHandler(this.AddLineClick);
            // 
            // EllipsePanel
            // 
            this.EllipsePanel.BackColor = System.Drawing.Color.White;
            this.EllipsePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.EllipsePanel.Controls.Add(this.EllipseFillColorPanel);
            this.EllipsePanel.Controls.Add(this.EllipseBorderColorPanel);
            this.EllipsePanel.Controls.Add(this.picWarningBorder);
            this.EllipsePanel.Controls.Add(this.EllipseHeight);
            this.EllipsePanel.Controls.Add(this.EllipseBorderWidth);
            this.EllipsePanel.Controls.Add(this.EllipseLayer);
            this.EllipsePanel.Controls.Add(this.EllipseWidth);
            this.EllipsePanel.Controls.Add(this.btnDeleteEllipse);
            this.EllipsePanel.Controls.Add(this.pbxRight);
            this.EllipsePanel.Controls.Add(this.pbxLeft);
            this.EllipsePanel.Controls.Add(this.pbxDown);
            this.EllipsePanel.Controls.Add(this.pbxUp);
            this.EllipsePanel.Controls.Add(this.label1);
            this.EllipsePanel.Controls.Add(this.label2);
            this.EllipsePanel.Controls.Add(this.label3);
            this.EllipsePanel.Controls.Add(this.pbxCloseEllipse);
            this.EllipsePanel.Controls.Add(this.label4);
            this.EllipsePanel.Controls.Add(this.label5);
            this.EllipsePanel.Controls.Add(this.label6);
            this.EllipsePanel.Controls.Add(this.label7);
            resources.ApplyResources(this.EllipsePanel, "EllipsePanel");
            this.EllipsePanel.Name = "EllipsePanel";
            // 
            // EllipseFillColorPanel
            // 
            this.EllipseFillColorPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.EllipseFillColorPanel.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.EllipseFillColorPanel, "EllipseFillColorPanel");
            this.EllipseFillColorPanel.Name = "EllipseFillColorPanel";
            this.EllipseFillColorPanel.Click += new System.EventHandler(this.CircleFillColor_Click);
            // 
            // EllipseBorderColorPanel
            // 
            this.EllipseBorderColorPanel.BackColor = System.Drawing.Color.Black;
            this.EllipseBorderColorPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.EllipseBorderColorPanel.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.EllipseBorderColorPanel, "EllipseBorderColorPanel");
            this.EllipseBorderColorPanel.Name = "EllipseBorderColorPanel";
            this.EllipseBorderColorPanel.Click += new System.EventHandler(this.CirclePropColor_Click);
            // 
            // picWarningBorder
            // 
            this.picWarningBorder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picWarningBorder.Image = Resources.SymbolIcon035;
            resources.ApplyResources(this.picWarningBorder, "picWarningBorder");
            this.picWarningBorder.Name = "picWarningBorder";
            this.picWarningBorder.TabStop = false;
            this.picWarningBorder.Click += new System.EventHandler(this.picWarning_Click);
            // 
            // EllipseHeight
            // 
            this.EllipseHeight.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.EllipseHeight, "EllipseHeight");
            this.EllipseHeight.ForeColor = System.Drawing.Color.White;
            this.EllipseHeight.Maximum = 600;
            this.EllipseHeight.Name = "EllipseHeight";
            this.EllipseHeight.SmallChange = 10;
            this.EllipseHeight.ValueChanged += new System.EventHandler(this.circlePropHeight_Change);
            // 
            // EllipseBorderWidth
            // 
            this.EllipseBorderWidth.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.EllipseBorderWidth, "EllipseBorderWidth");
            this.EllipseBorderWidth.ForeColor = System.Drawing.Color.White;
            this.EllipseBorderWidth.Minimum = 1;
            this.EllipseBorderWidth.Name = "EllipseBorderWidth";
            this.EllipseBorderWidth.Value = 1;
            this.EllipseBorderWidth.ValueChanged += new System.EventHandler(this.circlePropBorderWidth_Change);
            // 
            // EllipseLayer
            // 
            this.EllipseLayer.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.EllipseLayer, "EllipseLayer");
            this.EllipseLayer.ForeColor = System.Drawing.Color.White;
            this.EllipseLayer.Name = "EllipseLayer";
            this.EllipseLayer.ValueChanged += new System.EventHandler(this.circlePropLayer_Change);
            // 
            // EllipseWidth
            // 
            this.EllipseWidth.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.EllipseWidth, "EllipseWidth");
            this.EllipseWidth.ForeColor = System.Drawing.Color.White;
            this.EllipseWidth.Maximum = 600;
            this.EllipseWidth.Name = "EllipseWidth";
            this.EllipseWidth.SmallChange = 10;
            this.EllipseWidth.ValueChanged += new System.EventHandler(this.circlePropWidth_Change);
            // 
            // btnDeleteEllipse
            // 
            resources.ApplyResources(this.btnDeleteEllipse, "btnDeleteEllipse");
            this.btnDeleteEllipse.Image = Resources.delete16;
            this.btnDeleteEllipse.ImageTransparentColor = System.Drawing.Color.Empty;
            this.btnDeleteEllipse.Name = "btnDeleteEllipse";
            this.btnDeleteEllipse.Click += new System.EventHandler(this.DeleteCircleClick);
            // 
            // pbxRight
            // 
            this.pbxRight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxRight.Image = Resources.arrow;
            resources.ApplyResources(this.pbxRight, "pbxRight");
            this.pbxRight.Name = "pbxRight";
            this.pbxRight.TabStop = false;
            this.pbxRight.Click += new System.EventHandler(this.CircleTransformRight);
            // 
            // pbxLeft
            // 
            this.pbxLeft.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxLeft.Image = Resources.arrow_180;
            resources.ApplyResources(this.pbxLeft, "pbxLeft");
            this.pbxLeft.Name = "pbxLeft";
            this.pbxLeft.TabStop = false;
            this.pbxLeft.Click += new System.EventHandler(this.CircleTransformLeft);
            // 
            // pbxDown
            // 
            this.pbxDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxDown.Image = Resources.arrow_270;
            resources.ApplyResources(this.pbxDown, "pbxDown");
            this.pbxDown.Name = "pbxDown";
            this.pbxDown.TabStop = false;
            this.pbxDown.Click += new System.EventHandler(this.CircleTransformDown);
            // 
            // pbxUp
            // 
            this.pbxUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxUp.Image = Resources.arrow_090;
            resources.ApplyResources(this.pbxUp, "pbxUp");
            this.pbxUp.Name = "pbxUp";
            this.pbxUp.TabStop = false;
            this.pbxUp.Click += new System.EventHandler(this.CircleTransformUp);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // pbxCloseEllipse
            // 
            this.pbxCloseEllipse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxCloseEllipse.Image = Resources.cross;
            resources.ApplyResources(this.pbxCloseEllipse, "pbxCloseEllipse");
            this.pbxCloseEllipse.Name = "pbxCloseEllipse";
            this.pbxCloseEllipse.TabStop = false;
            this.pbxCloseEllipse.Click += new System.EventHandler(this.circlePropPanel_Deactivate);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // LinePanel
            // 
            this.LinePanel.BackColor = System.Drawing.Color.White;
            this.LinePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LinePanel.Controls.Add(this.nudBorderWidth);
            this.LinePanel.Controls.Add(this.nudLayer);
            this.LinePanel.Controls.Add(this.btnDeleteLine);
            this.LinePanel.Controls.Add(this.label8);
            this.LinePanel.Controls.Add(this.pbxCloseLine);
            this.LinePanel.Controls.Add(this.LineColorPanel);
            this.LinePanel.Controls.Add(this.label9);
            this.LinePanel.Controls.Add(this.label10);
            this.LinePanel.Controls.Add(this.label11);
            resources.ApplyResources(this.LinePanel, "LinePanel");
            this.LinePanel.Name = "LinePanel";
            // 
            // nudBorderWidth
            // 
            this.nudBorderWidth.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.nudBorderWidth, "nudBorderWidth");
            this.nudBorderWidth.ForeColor = System.Drawing.Color.White;
            this.nudBorderWidth.Minimum = 1;
            this.nudBorderWidth.Name = "nudBorderWidth";
            this.nudBorderWidth.Value = 1;
            this.nudBorderWidth.ValueChanged += new System.EventHandler(this.linePropWidth_Change);
            // 
            // nudLayer
            // 
            this.nudLayer.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.nudLayer, "nudLayer");
            this.nudLayer.ForeColor = System.Drawing.Color.White;
            this.nudLayer.Name = "nudLayer";
            this.nudLayer.ValueChanged += new System.EventHandler(this.linePropLayer_Change);
            // 
            // btnDeleteLine
            // 
            resources.ApplyResources(this.btnDeleteLine, "btnDeleteLine");
            this.btnDeleteLine.Image = Resources.delete16;
            this.btnDeleteLine.ImageTransparentColor = System.Drawing.Color.Empty;
            this.btnDeleteLine.Name = "btnDeleteLine";
            this.btnDeleteLine.Click += new System.EventHandler(this.DeleteLineClick);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // pbxCloseLine
            // 
            this.pbxCloseLine.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxCloseLine.Image = Resources.cross;
            resources.ApplyResources(this.pbxCloseLine, "pbxCloseLine");
            this.pbxCloseLine.Name = "pbxCloseLine";
            this.pbxCloseLine.TabStop = false;
            this.pbxCloseLine.Click += new System.EventHandler(this.linePropPanel_Deactivate);
            // 
            // LineColorPanel
            // 
            this.LineColorPanel.BackColor = System.Drawing.Color.Black;
            this.LineColorPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LineColorPanel.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.LineColorPanel, "LineColorPanel");
            this.LineColorPanel.Name = "LineColorPanel";
            this.LineColorPanel.Click += new System.EventHandler(this.LineColor_Click);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // svgEditorControl
            // 
            this.svgEditorControl.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.svgEditorControl, "svgEditorControl");
            this.svgEditorControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.svgEditorControl.CurrentObjectList = null;
            this.svgEditorControl.IsDrawing = false;
            this.svgEditorControl.MaximumSize = new System.Drawing.Size(600, 600);
            this.svgEditorControl.MinimumSize = new System.Drawing.Size(600, 600);
            this.svgEditorControl.Name = "svgEditorControl";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // pbxClosePolygon
            // 
            this.pbxClosePolygon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxClosePolygon.Image = Resources.cross;
            resources.ApplyResources(this.pbxClosePolygon, "pbxClosePolygon");
            this.pbxClosePolygon.Name = "pbxClosePolygon";
            this.pbxClosePolygon.TabStop = false;
            this.pbxClosePolygon.Click += new System.EventHandler(this.polyPropPanel_Deactivate);
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // btnDeletePolygon
            // 
            resources.ApplyResources(this.btnDeletePolygon, "btnDeletePolygon");
            this.btnDeletePolygon.Image = Resources.delete16;
            this.btnDeletePolygon.ImageTransparentColor = System.Drawing.Color.Empty;
            this.btnDeletePolygon.Name = "btnDeletePolygon";
            this.btnDeletePolygon.Click += new System.EventHandler(this.DeletePolygonClick);
            // 
            // PolyPropLayer
            // 
            this.PolyPropLayer.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.PolyPropLayer, "PolyPropLayer");
            this.PolyPropLayer.ForeColor = System.Drawing.Color.White;
            this.PolyPropLayer.Name = "PolyPropLayer";
            this.PolyPropLayer.ValueChanged += new System.EventHandler(this.polyPropLayer_Change);
            // 
            // PolyPropWidth
            // 
            this.PolyPropWidth.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.PolyPropWidth, "PolyPropWidth");
            this.PolyPropWidth.ForeColor = System.Drawing.Color.White;
            this.PolyPropWidth.Minimum = 1;
            this.PolyPropWidth.Name = "PolyPropWidth";
            this.PolyPropWidth.Value = 1;
            this.PolyPropWidth.ValueChanged += new System.EventHandler(this.polyPropWidth_Change);
            // 
            // picWarningLine
            // 
            this.picWarningLine.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picWarningLine.Image = Resources.SymbolIcon035;
            resources.ApplyResources(this.picWarningLine, "picWarningLine");
            this.picWarningLine.Name = "picWarningLine";
            this.picWarningLine.TabStop = false;
            this.picWarningLine.Click += new System.EventHandler(this.picWarningLine_Click);
            // 
            // PolyBorderColorPanel
            // 
            this.PolyBorderColorPanel.BackColor = System.Drawing.Color.Black;
            this.PolyBorderColorPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PolyBorderColorPanel.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.PolyBorderColorPanel, "PolyBorderColorPanel");
            this.PolyBorderColorPanel.Name = "PolyBorderColorPanel";
            this.PolyBorderColorPanel.Click += new System.EventHandler(this.PolyBorderColor_Click);
            // 
            // PolyFillColorPanel
            // 
            this.PolyFillColorPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PolyFillColorPanel.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.PolyFillColorPanel, "PolyFillColorPanel");
            this.PolyFillColorPanel.Name = "PolyFillColorPanel";
            this.PolyFillColorPanel.Click += new System.EventHandler(this.FillPropColor_Click);
            // 
            // PolygonPanel
            // 
            this.PolygonPanel.BackColor = System.Drawing.Color.White;
            this.PolygonPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PolygonPanel.Controls.Add(this.PolyFillColorPanel);
            this.PolygonPanel.Controls.Add(this.PolyBorderColorPanel);
            this.PolygonPanel.Controls.Add(this.picWarningLine);
            this.PolygonPanel.Controls.Add(this.PolyPropWidth);
            this.PolygonPanel.Controls.Add(this.PolyPropLayer);
            this.PolygonPanel.Controls.Add(this.btnDeletePolygon);
            this.PolygonPanel.Controls.Add(this.label16);
            this.PolygonPanel.Controls.Add(this.pbxClosePolygon);
            this.PolygonPanel.Controls.Add(this.label15);
            this.PolygonPanel.Controls.Add(this.label14);
            this.PolygonPanel.Controls.Add(this.label13);
            this.PolygonPanel.Controls.Add(this.label12);
            resources.ApplyResources(this.PolygonPanel, "PolygonPanel");
            this.PolygonPanel.Name = "PolygonPanel";
            // 
            // SVGObjectEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.LinePanel);
            this.Controls.Add(this.EllipsePanel);
            this.Controls.Add(this.PolygonPanel);
            this.Controls.Add(this.ObjectListPanel);
            this.Controls.Add(this.svgEditorControl);
            this.Name = "SVGObjectEditor";
            this.ObjectListPanel.ResumeLayout(false);
            this.ObjectListPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxClone)).EndInit();
            this.EllipsePanel.ResumeLayout(false);
            this.EllipsePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picWarningBorder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxCloseEllipse)).EndInit();
            this.LinePanel.ResumeLayout(false);
            this.LinePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxCloseLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxClosePolygon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWarningLine)).EndInit();
            this.PolygonPanel.ResumeLayout(false);
            this.PolygonPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
