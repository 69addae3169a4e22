/*
 * A fixed 600 by 600 WinForms canvas that keeps a list of ISVGObject shapes and paints them over a
 * grid of 40-pixel cells in layer order. While IsDrawing is on, the unselected shapes are shown in
 * grey. Mouse positions are snapped to the grid cells. Mouse down selects a shape, passes clicks
 * to the selected shape, starts a point drag or starts a circle resize. Mouse move applies the
 * drag or resize, and mouse up ends it. A crosshair picture box follows the snapped cursor and
 * sends its mouse events into the same handlers. CopyObjects, SetObjects and CreateObject fill the
 * list and hook each shape's Redraw event to a repaint.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ZenveNo.SymbolEditor.Data;
using ZenveNo.SymbolEditor.SVGobjects;
using ZenveNo.SymbolEditor.Properties;
using System.Linq;
using Polygons;
using SymbolEditor.LineObjects;

namespace ZenveNo.SymbolEditor.Editor
{
    public class SVGEditorControl : UserControl
    {
        #region Fields

        /// <summary>
        /// Raised with no arguments at the end of every OnPaint that has a list, so listeners hear
        /// about each repaint and not only about edits.
        /// </summary>
        public delegate void SymbolHasChanged();

        /// <summary>
        /// Handlers get the object hit by a click, or null when nothing was hit or when a list was
        /// just loaded. Circle resizing also raises it on each mouse move.
        /// </summary>
        internal delegate void ObjectSelectedHandler(ISVGObject selected);

        /// <summary>
        /// When true and IsDrawing is on, OnPaint draws every object except the selected one in
        /// LightGray.
        /// </summary>
        public bool GreyOut = true;

        public event SymbolHasChanged SymbolHasChangedEvent;

        internal event ObjectSelectedHandler ObjectSelected;

        /// <summary>
        /// Setting the flag also shows or hides the crosshair. Mouse down passes clicks to the
        /// selected object and starts point drags only while it is true.
        /// </summary>
        public bool IsDrawing
        {
            get { return _IsDrawing; }
            set
            {
                this._IsDrawing = value;
                pbCrossHair.Visible = value;
            }
        }
        private bool _IsDrawing = false;

        /// <summary>
        /// Snapped cell-centre coordinate of the point being dragged. PlaneMouseMove passes it to
        /// ReplacePoint as the old position and then updates it.
        /// </summary>
        private Point MovingPoint;

        /// <summary>
        /// Set when mouse down lands on one of the selected object's points, and cleared on mouse
        /// up.
        /// </summary>
        private bool IsMoving = false;

        /// <summary>
        /// MovingX and MovingY mark a width or height resize of a selected circle. PMouseDown
        /// starts the resize and PlaneMouseUp ends it.
        /// </summary>
        private bool MovingX = false;

        private bool MovingY = false;

        /// <summary>
        /// OriginalPoint, snappedHandle and handleSnapOffset are shared by both resize directions
        /// and are written only by PMouseDown.
        /// </summary>
        private int OriginalPoint = 0;

        private int snappedHandle = 0, handleSnapOffset = 0;

        /// <summary>
        ///  Züm renderelendirilen nesneler
        /// </summary>
        internal List<ISVGObject> objectList;

        /// <summary>
        ///  O an seçili bulunan SVGObject
        /// </summary>
        internal ISVGObject selectedObject;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Image that sits under the cursor while drawing. Its mouse events are sent to this
        /// control's own handlers.
        /// </summary>
        private PictureBox pbCrossHair;

        private Label lblSymbolKey;
        #endregion

        #region Constructor

        public SVGEditorControl()
        {
            GreyOut = true;

            objectList = new List<ISVGObject>();

            // Together these styles make OnPaint draw the grid and the objects into an off-screen
            // buffer, so the frequent Refresh calls during drags do not flicker.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // InitializeItems runs after InitializeComponent so that its crosshair location
            // replaces the one applied from resources.
            InitializeComponent();
            InitializeItems();
        }
        #endregion

        #region Initialize

        /// <summary>
        ///  Kontrolün initialize sırası
        /// </summary>
        private void InitializeItems()
        {
            // 8,8 is where MouseA puts the crosshair for the top-left cell, since 0 / 40 * 40 + 8
            // = 8.
            this.pbCrossHair.Location = new System.Drawing.Point(8, 8);
        }
        #endregion

        #region Events

        /// <summary>
        ///  Herhangi bir değişiklik yapıldığı zaman kontrolü yeniden çizer.
        /// </summary>
        private void dlg_Redraw()
        {
            // Refresh invalidates and repaints at once, so every object's Redraw event ends in
            // OnPaint and so also raises SymbolHasChangedEvent.
            this.Refresh();
        }
        #endregion

        #region SVGObject

        /// <summary>
        ///  çizdiği veri listesi
        /// </summary>
        public List<ISVGObject> CurrentObjectList
        {
            get { return objectList; }
            set
            {
                // Takes the given list as it is and repaints. Unlike SetObjects, it attaches no
                // Redraw handlers and raises no selection change.
                objectList = value;
                this.Refresh();
            }
        }

        /// <summary>
        ///  Dışarı sembol ekranında göstereceği anahtar değeri
        /// </summary>
        public string SetSymbolKey
        {
            // Write-only. The label shows the resource text, a colon and the given value.
            set { lblSymbolKey.Text = Resources.TextSymbolKey + ": " + value; }
        }

        /// <summary>
        ///  Dışardan renderelendirilecek objeleri yüklemek için kullandığımız fonksiyon
        /// </summary>
        internal void CopyObjects(List<ISVGObject> objects)
        {
            // Deep copies are appended to the current list, and nothing already in it is removed.
            // When objectList is null, only an empty list is created.
            if (objectList == null)
            {
                objectList = new List<ISVGObject>();
            }
            else
            {
                for (int i = 0; i < objects.Count; i++)
                {
                    ISVGObject obj = objects[i];

                    // The exact type comparison means subclasses of these three types, and any
                    // other ISVGObject, are skipped. Color.FromArgb(ToArgb()) builds a fresh
                    // colour from the ARGB value.
                    if (obj.GetType() == typeof(CircleSymbols.CircleObject))
                    {
                        CircleSymbols.CircleObject l = (CircleSymbols.CircleObject)obj;
                        CircleSymbols.CircleObject nL = new CircleSymbols.CircleObject();

                        nL.SetBorderColor(Color.FromArgb(l.GetBorderColor().ToArgb()));
                        nL.BorderWidth = l.BorderWidth;
                        nL.SetFillColor(Color.FromArgb(l.GetFillColor().ToArgb()));
                        nL.Height = l.Height;
                        nL.Position = new Point(l.Position.X, l.Position.Y);
                        nL.Width = l.Width;
                        nL.ObjectLayer = l.ObjectLayer;

                        objectList.Add(nL);
                    }

                    if (obj.GetType() == typeof(SvgLine))
                    {
                        SvgLine p = (SvgLine)obj;
                        SvgLine nP = new SvgLine();

                        nP.SetLineColor(Color.FromArgb(p.GetLineColor().ToArgb()));
                        nP.BorderWidth = p.BorderWidth;
                        nP.ObjectLayer = p.ObjectLayer;
                        // A new point list, so moving points of the copy leaves the source line's
                        // points where they are.
                        nP.Points = new List<Point>();

                        foreach (Point P in p.Points)
                        {
                            nP.Points.Add(new Point(P.X, P.Y));
                        }

                        objectList.Add(nP);
                    }

                    if (obj.GetType() == typeof(PolygonObject))
                    {
                        PolygonObject p = (PolygonObject)obj;
                        PolygonObject nP = new PolygonObject();

                        nP.SetBorderColor(Color.FromArgb(p.GetBorderColor().ToArgb()));
                        nP.BorderWidth = p.BorderWidth;
                        nP.ObjectLayer = p.ObjectLayer;
                        nP.SetFillColor(Color.FromArgb(p.GetFillColor().ToArgb()));
                        nP.points = new List<Point>();

                        foreach (Point P in p.points)
                        {
                            nP.points.Add(new Point(P.X, P.Y));
                        }
                        objectList.Add(nP);
                    }
                }
            }


            // Redraw handlers are attached to every object now in the list, including ones held
            // before this call.
            for (int i = 0; i < objectList.Count; i++)
            {
                objectList[i].Redraw += new IASymbol.SVGEvent(dlg_Redraw);
            }
            ObjectSelected(null);
        }

        /// <summary>
        /// Adopts the caller's list itself rather than a copy, so later changes to it by the caller
        /// show here. A null argument becomes an empty list. Handlers are attached before the list
        /// is swapped in.
        /// </summary>
        internal void SetObjects(List<ISVGObject> O)
        {
            if (O == null)
            {
                O = new List<ISVGObject>();
            }
            for (int i = 0; i < O.Count; i++)
            {
                O[i].Redraw += new IASymbol.SVGEvent(dlg_Redraw);
            }
            objectList = O;
            ObjectSelected(null);
        }

        /// <summary>
        ///  Kullanıcı tarafından jenerik çizilen nesne
        /// </summary>
        internal ISVGObject CreateObject(SVGType e)
        {
            // New objects go on top. The layer is one more than the highest current layer: layers
            // 0 and 2 give 3, and an empty list gives 0.
            ISVGObject returnValue = null;

            int i;

            if (objectList.Count > 0)
                i = objectList.Max(s => s.Layer()) + 1;
            else
                i = 0;

            // Each case adds, selects and returns the new object and hooks its Redraw so later
            // edits repaint. A value outside the three cases adds nothing and returns null.
            switch (e)
            {
                case SVGType.Polygon:
                    PolygonObject q = new PolygonObject(i);
                    objectList.Add(q);
                    selectedObject = q;
                    returnValue = q;

                        q.Redraw += new IASymbol.SVGEvent(dlg_Redraw);
                    break;

                case SVGType.Line:
                    SvgLine p = new SvgLine(i);
                    objectList.Add(p);
                    selectedObject = p;
                    returnValue = p;

                    p.Redraw += new IASymbol.SVGEvent(dlg_Redraw);
                    break;

                case SVGType.Ellipse:
                    CircleSymbols.CircleObject q1 = new CircleSymbols.CircleObject(i);
                    objectList.Add(q1);
                    selectedObject = q1;
                    returnValue = q1;

                    q1.Redraw += new IASymbol.SVGEvent(dlg_Redraw);
                    break;
            }

            return returnValue;
        }

        /// <summary>
        ///  Gerekli sıralamaını yapıp sembolün o an render edilmesini istenen listesini renderler.
        /// </summary>
        public void DrawObject(Graphics g, double Scale)
        {
            // Sorts objectList in place. List.Sort is not stable, so objects that share a layer
            // may swap order between calls.
            objectList.Sort((e, f) => e.Layer().CompareTo(f.Layer()));

            foreach (ISVGObject p in objectList)
            {
                p.DrawObject(g);
            }

            // Handles are drawn last so they stay above all shapes.
            if (selectedObject != null)
            {
                selectedObject.DrawPoints(g);
            }
        }

        /// <summary>
        ///  Gerekli sıralamaını yapıp sembolün o an render edilmesini istenen listesini renderler.
        /// </summary>
        public void DrawObject(Graphics g,  double Scale, Color Override)
        {
            // Same as the other overload, but every object is drawn in the Override colour. The
            // selected object's handles are drawn by DrawPoints as in the other overload.
            objectList.Sort((e, f) => e.Layer().CompareTo(f.Layer()));

            foreach (ISVGObject p in objectList)
            {
                p.DrawObject(g, Override);
            }

            if (selectedObject != null)
            {
                selectedObject.DrawPoints(g);
            }
        }

        /// <summary>
        ///  Kontrol üzerine ön yüz paint.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (objectList != null)
            {
                // The in-place sort also fixes the order that PMouseDown's hit test walks through.
                objectList.Sort((p, f) => p.Layer().CompareTo(f.Layer()));

                Graphics graph = e.Graphics;

                // i1 from 1 to 14 gives lines at 40, 80 and so on up to 560 across the 600-pixel
                // control, matching the 40-pixel cells that MouseA and MouseB snap to. A new pen
                // is made and disposed on each pass.
                for (int i1 = 1; i1 < 15; i1++)
                {
                    using (System.Drawing.Pen Pen = new Pen(System.Drawing.Color.LightGray, 1))
                    {
                        graph.DrawLine(Pen, new System.Drawing.Point(0, i1 * 40), new System.Drawing.Point(600, i1 * 40));
                        graph.DrawLine(Pen, new System.Drawing.Point(i1 * 40, 0), new System.Drawing.Point(i1 * 40, 600));
                    }
                }

                foreach (ISVGObject p in objectList)
                {
                    // The grey look applies only in drawing mode with GreyOut set. Outside drawing
                    // mode every object keeps its own colours.
                    if (IsDrawing)
                    {
                        if (p == selectedObject || !GreyOut)
                        {
                            p.DrawObject(graph);
                        }
                        else
                        {
                            p.DrawObject(graph, Color.LightGray);
                        }
                    }
                    else
                    {
                        p.DrawObject(graph);
                    }
                }

                if (selectedObject != null)
                {
                    selectedObject.DrawPoints(graph);
                }

                if (SymbolHasChangedEvent != null)
                {
                    SymbolHasChangedEvent();
                }

            }
        }
        #endregion

        #region Mouse Actions

        /// <summary>
        /// if we are drawing
        /// "crosshair" image appears and follows mouse and any point is selected it moves with the mouse
        /// if circle myös
        /// </summary>
        private void PlaneMouseMove(object pf, MouseEventArgs i)
        {
            // Reads the screen cursor and converts it instead of using the event arguments,
            // because this handler also receives pbCrossHair events whose coordinates are relative
            // to the picture box.
            Point xy = this.PointToClient(System.Windows.Forms.Control.MousePosition);

            // xy is the cell corner plus 8, used to place the crosshair image. MouCoor is the cell
            // centre, used for geometry. For example, 95,130 gives 88,128 and 100,140.
            xy = MouseA(xy);

            Point MouCoor = MouseB(xy);

            if (selectedObject != null && selectedObject.SVGType() == "SVGCircle" && MovingX == true)
            {
                CircleSymbols.CircleObject C = (CircleSymbols.CircleObject)selectedObject;

                double temp1 = OriginalPoint + handleSnapOffset;

                // With the values from PMouseDown (Width 40 at X 90, so snappedHandle 100, handleSnapOffset 10,
                // OriginalPoint 10), snapping the cursor to X 140 gives 10 + (140 + 20 - 100) + 10
                // = 80. The half-size comes from the values stored at mouse down, so each move
                // starts from the original size.
                C.Width = OriginalPoint + (MouCoor.X + (int)Math.Round(temp1) - snappedHandle) + handleSnapOffset;

                ObjectSelected(selectedObject);
            }

            if (selectedObject != null && selectedObject.SVGType() == "SVGCircle" && MovingY == true)
            {
                CircleSymbols.CircleObject C = (CircleSymbols.CircleObject)selectedObject;

                double temp2 = OriginalPoint + handleSnapOffset;

                // Works like the width case above. PMouseDown has stored the Y-handle values in
                // snappedHandle and handleSnapOffset.
                C.Height = OriginalPoint + (MouCoor.Y + (int)Math.Round(temp2) - snappedHandle) + handleSnapOffset;

                ObjectSelected(selectedObject);
            }
            // A point drag runs only in drawing mode, after PMouseDown found a point of the
            // selected object under the click.
            if (_IsDrawing && selectedObject != null && IsMoving == true)
            {
                if (xy != MovingPoint)
                {
                    // Moves the grabbed point from its last snapped position to the new cell
                    // centre. Storing MovingPoint keeps the next ReplacePoint call aimed at the
                    // point's new place.
                    selectedObject.ReplacePoint(MovingPoint, MouCoor);
                    MovingPoint = MouCoor;
                    dlg_Redraw();
                }
            }
            if (IsDrawing)
            {
                // The Tag gets the crosshair position plus 12, which is the cell centre: 88 + 12 =
                // 100, the same value MouseB gives.
                this.pbCrossHair.Location = xy;
                pbCrossHair.Tag = new Point(pbCrossHair.Location.X + 12, pbCrossHair.Location.Y + 12);
                this.pbCrossHair.Visible = true;
            }
            else
            {
                this.pbCrossHair.Visible = false;
            }
        }

        /// <summary>
        /// Integer division takes the coordinate down to its 40-pixel cell (95 becomes 80) and then
        /// adds 8. Because division truncates toward zero, values from -39 to 39 all land in cell
        /// 0.
        /// </summary>
        private Point MouseA(Point T)
        {
            return new Point(T.X / 40 * 40 + 8, T.Y / 40 * 40 + 8);
        }

        /// <summary>
        /// Same snapping, but adds 20, the middle of a 40-pixel cell, so 95 becomes 100. Clicks and
        /// moves hand objects this centre value, so a point matches only if it was stored at the
        /// same centre.
        /// </summary>
        private Point MouseB(Point T)
        {
            return new Point(T.X / 40 * 40 + 20, T.Y / 40 * 40 + 20);
        }

        /// <summary>
        /// The steps run in order: circle-handle checks first, then the click goes to the selected
        /// object, then a point drag may start. Outside drawing mode a click only selects.
        /// </summary>
        private void PMouseDown(object efg, MouseEventArgs hij)
        {
            Point xy = this.PointToClient(System.Windows.Forms.Control.MousePosition);

            xy = MouseB(xy);

            if (selectedObject != null && selectedObject.SVGType() == "SVGCircle")
            {
                CircleSymbols.CircleObject C = (CircleSymbols.CircleObject)selectedObject;
                // The handles lie half a width right of Position and half a height below it. They
                // are snapped with MouseB so they can be compared with the snapped click.
                Point XX = MouseB(new Point(C.Position.X + (C.Width / 2), C.Position.Y));

                Point YY = MouseB(new Point(C.Position.X, C.Position.Y + (C.Height / 2)));

                if (XX == xy)
                {
                    MovingX = true;
                    // snappedHandle is the snapped handle coordinate, and handleSnapOffset is how far the real handle
                    // lies from it. For example, Position.X 90 with Width 40 puts the handle at
                    // 110, which snaps to 100, so handleSnapOffset = 10 and OriginalPoint = 20 - 10 = 10.
                    snappedHandle = XX.X;
                    handleSnapOffset = C.Position.X + (C.Width / 2) - snappedHandle;
                    OriginalPoint = (C.Width / 2) - handleSnapOffset;
                }

                if (YY == xy)
                {
                    MovingY = true;
                    // This reuses snappedHandle and handleSnapOffset for the vertical handle. Only one handle's values
                    // survive if both handles share a cell.
                    snappedHandle = YY.Y;
                    handleSnapOffset = C.Position.Y + C.Height / 2 - snappedHandle;
                    OriginalPoint = C.Height / 2 - handleSnapOffset;
                }
            }

            // The selected object receives the snapped cell centre, not the raw cursor position.
            if (IsDrawing && selectedObject != null)
            {
                selectedObject.Click(efg, hij, xy);
            }
            // A drag starts only when the snapped click equals one of the object's point values
            // exactly.
            if (_IsDrawing && selectedObject != null && selectedObject.GetPointList().Contains(xy))
            {
                MovingPoint = xy;
                IsMoving = true;// artık taşınabilir
            }
            if (!_IsDrawing)
            {
                try
                {
                    // After a paint the list is in ascending layer order, so the first object
                    // whose PointExist matches is the lowest layer at that spot. Null clears the
                    // selection. Any exception from the lookup or the handlers is discarded by the
                    // empty catch.
                    ISVGObject clickedObject = objectList.FirstOrDefault(q => q.PointExist(xy)); //seçilen nesneyi buluyor
                    if (ObjectSelected != null)
                        ObjectSelected(clickedObject);
                }
                catch { }
            }
        }

        /// <summary>
        /// The crosshair sits under the cursor while drawing. Sending its events here keeps clicks,
        /// moves and releases on it from being lost to the control.
        /// </summary>
        private void FormPMouseDown(object sender, MouseEventArgs E)
        {
            PMouseDown(sender, E);
        }

        private void PlaneMouseUp(object sender, MouseEventArgs E)
        {
            // Ends point drags and both circle resizes at once.
            IsMoving = MovingX = MovingY = false;
        }

        private void FormMouseUp(object sender, MouseEventArgs E)
        {
            PlaneMouseUp(sender, E);
        }

        private void FormPlanMouseMove(object sender, MouseEventArgs E)
        {
            PlaneMouseMove(sender, E);
        }
        #endregion

        #region Component

        /// <summary>
        /// Disposes the designer container before the base control cleans up its child controls.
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
        /// Designer setup. Minimum and maximum size are both 600 by 600, the area the OnPaint grid
        /// covers, and the control and the crosshair share the same three mouse handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SVGEditorControl));
            this.pbCrossHair = new System.Windows.Forms.PictureBox();
            this.lblSymbolKey = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbCrossHair)).BeginInit();
            this.SuspendLayout();
            // 
            // pbCrossHair
            // 
            this.pbCrossHair.BackColor = System.Drawing.Color.Transparent;
            this.pbCrossHair.Image = Resources.SymbolIcon094;
            resources.ApplyResources(this.pbCrossHair, "pbCrossHair");
            this.pbCrossHair.Name = "pbCrossHair";
            this.pbCrossHair.TabStop = false;
            this.pbCrossHair.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormPlanMouseMove);
            this.pbCrossHair.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormPMouseDown);
            this.pbCrossHair.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FormMouseUp);
            // 
            // lblSymbolKey
            // 
            resources.ApplyResources(this.lblSymbolKey, "lblSymbolKey");
            this.lblSymbolKey.ForeColor = System.Drawing.Color.DarkGray;
            this.lblSymbolKey.Name = "lblSymbolKey";
            // 
            // SVGEditorControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pbCrossHair);
            this.Controls.Add(this.lblSymbolKey);
            this.MaximumSize = new System.Drawing.Size(600, 600);
            this.MinimumSize = new System.Drawing.Size(600, 600);
            this.Name = "SVGEditorControl";
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PlaneMouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PMouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PlaneMouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.pbCrossHair)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Group type

        /// <summary>
        ///  Kontroldeki SVG türler.
        /// </summary>
        public enum SVGType
        {
            /// <summary>
            ///  Polygon
            /// </summary>
            Polygon,

            /// <summary>
            ///  Çizgi
            /// </summary>
            Line,

            /// <summary>
            ///  Daire
            /// </summary>
            Ellipse
        };
        #endregion
    }
}
