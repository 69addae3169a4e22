using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using ZALNERO.VO.Data;
using ZALNERO.VO.Common;

namespace ZALNERO.VO.VOUIControls
{
	/// <summary>
	/// Delivers a Picture Box where the User can draw into
	/// </summary>
	public class PictureBoxDrawable : PictureBox
	{
		protected Point oldPoint;
		protected bool MouseDown = false;
		protected Pen pen = null;
		protected Graphics graphics = null;

		protected bool hideStroke = false;
		protected Color currentStrokeColor = Color.Red;
		protected static Cursor cursorRotate = null;

		protected ImageData imageData;
		protected ImageTool tool = null;

		protected int snapAlpha = 2;
		protected int hysteresis = 20;

		protected bool disableEditfeatures = true;

		private System.ComponentModel.IContainer components;
		private ContextMenuStrip AppDrawMode;
		private ToolStripMenuItem ColorClear;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem Close;
		private ToolStripMenuItem ColorSelect;
		private ToolStripComboBox toolStripComboBox1;
		private ToolStripMenuItem AsMode;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem FreeHandMode;

		public PictureBoxDrawable()
		{
			InitializeComponent();
			this.DoubleBuffered = true;
			
			// Read once here; later setting changes do not reach an existing control.
			disableEditfeatures = !DecoupledSettings.IsEditFeaturesEnabled();

			// Static, so the cursor is loaded once and shared by all instances.
			if (cursorRotate == null)
				cursorRotate = CursorsEmbedded.Load("rotate.cur");

			// The control starts in freehand mode. The handler ignores its arguments, so nulls are
			// passed.
			FreeHandMode_Click(null, null);
		}

		public bool HideStroke
		{
			get { return hideStroke; }
			set 
			{
				if (hideStroke != value)
				{
					hideStroke = value;
					DrawBitmap();
				}
			}
		}

		public ImageData ImageData
		{
			get { return imageData; }
			set
			{
				// Unsubscribe from the previous data so its changes no longer redraw this control.
				if (imageData != null)
					imageData.Changed -= new ChangedDelegate(imageData_Changed);
					
				imageData = value;
				// Shows the raw image first; DrawBitmap then replaces it with the combined one
				// once tool exists.
				Image = ImageData.Image;
				DrawBitmap();

				imageData.Changed += new ChangedDelegate(imageData_Changed);
			}
		}

		private void OnCursorMode()
		{
			if (AsMode.Checked == false)
			{
				if (Cursor.Current != Cursors.Default)
					Cursor.Current = Cursors.Default;
				return;
			}
			
			if (AsMode.Checked == true && !MouseDown)
			{
				if (Cursor.Current != Cursors.Hand)
					Cursor.Current = Cursors.Hand;
				return;
			}

			if (AsMode.Checked == true && MouseDown)
			{
				if (Cursor.Current != cursorRotate)
					Cursor.Current = cursorRotate;
				return;
			}
		}


		/// <summary>
		/// Draws the internal bitmap and image
		/// </summary>
		private void DrawBitmap()
		{
			if (tool != null && ImageData != null)
			{
				if (hideStroke == false)
				{
					// Strokes visible: combine everything in ImageData. Hidden: only the image and
					// its angle.
					Image = tool.Combine(ImageData);
				}
				else
				{
					Image = tool.Combine(ImageData.Image, ImageData.Angle);
				}
			}
		}

		private bool IsMovingWhereverEventItIsHorizontalOrVertical(Point e, Point o)
		{
			int dx = Math.Abs(e.X - o.X);
			int dy = Math.Abs(e.Y - o.Y);
			// Vertical movement wins only when dy is strictly larger, so a tie goes to the
			// horizontal handler. A move from (0,0) to (10,30) gives dx 10, dy 30 and is vertical.
			return dy > dx;
		}


		/// <summary>
		/// Changes the rotation accordingly
		/// the rotation calculates horizontal
		/// </summary>
		/// <param name="e"></param>
		private void HandleMouseMovementHorizontal(MouseEventArgs e)
		{
			// Calculate the angle turning
			if (ImageData.Angle == 360)
				ImageData.Angle = 0;
			
			// Drag direction flips between the upper and lower half, so the image turns the way
			// the cursor circles the centre. With a height of 400, e.Y 150 is upper, where
			// dragging right adds to Angle; in the lower half it subtracts.
			if (e.Y < (ClientRectangle.Height / 2))
			{
				// Upper Portion of the PictureBox
				if ((e.X) > (oldPoint.X + hysteresis))
				{
					//Turn Right
					ImageData.Angle += snapAlpha;
					// oldPoint moves only when a step fires, so movement adds up until it passes
					// hysteresis. With 20 and snapAlpha 2, a 21 px drag changes Angle by 2 and a
					// 15 px drag does nothing.
					oldPoint = new Point(e.X, e.Y);
				}
				else if (e.X < (oldPoint.X - hysteresis))
				{
					// Turn left
					ImageData.Angle -= snapAlpha;
					oldPoint = new Point(e.X, e.Y);
				}
			}
			else
			{
				// Lower Portion of the PictureBox
				if ((e.X) > (oldPoint.X + hysteresis))
				{
					//Turn Right
					ImageData.Angle -= snapAlpha;
					oldPoint = new Point(e.X, e.Y);
				}
				else if (e.X < (oldPoint.X - hysteresis))
				{
					// Turn left
					ImageData.Angle += snapAlpha;
					oldPoint = new Point(e.X, e.Y);
				}
			}
		}

		/// <summary>
		/// Changes the rotation accordingly
		/// the rotation calculates vertical
		/// </summary>
		/// <param name="e"></param>
		private void HandleMouseMovementVertical(MouseEventArgs e)
		{
			// Calculate the angle turning
			if (ImageData.Angle == 360)
				ImageData.Angle = 0;

			// Same flip as the horizontal case. In the right half, dragging down adds to Angle; in
			// the left half it subtracts.
			if ((e.X) > (ClientRectangle.Width / 2))
			{
				// Right Border in the PictureBox
				if ((e.Y) > (oldPoint.Y + hysteresis))
				{
					// Turn Top Right
					ImageData.Angle += snapAlpha;
					oldPoint = new Point(e.X, e.Y);
				}
				else if (e.Y < (oldPoint.Y - hysteresis))
				{
					// Turn Left Down
					ImageData.Angle -= snapAlpha;
					oldPoint = new Point(e.X, e.Y);
				}
			}
			else
			{
				// Left Border in the PictureBox
				if ((e.Y) > (oldPoint.Y + hysteresis))
				{
					// Turn Top Right
					ImageData.Angle -= snapAlpha;
					oldPoint = new Point(e.X, e.Y);
				}
				else if (e.Y < (oldPoint.Y - hysteresis))
				{
					// Turn Left Down
					ImageData.Angle += snapAlpha;
					oldPoint = new Point(e.X, e.Y);
				}
			}
		}

		/// <summary>
		/// Action for Mouse Down in the Arrow 
		/// </summary>
		/// <param name="e"></param>
		private void OnArrow_MouseDown(MouseEventArgs e)
		{
			if (ImageData.ReadOnly)
				return;

			MouseDown = true;
			oldPoint = new Point(e.X, e.Y);

		}

		/// <summary>
		/// Action for Mouse Down in the Free-hand 
		/// </summary>
		/// <param name="e"></param>
		private void OnFreeHand_MouseDown(MouseEventArgs e)
		{
			MouseDown = true;
			
			// This draws straight onto the control as live feedback while dragging. The next
			// DrawBitmap replaces it with the combined image.
			graphics = this.CreateGraphics();
			graphics.SmoothingMode = SmoothingMode.AntiAlias;

			if (ImageData.FreeStroke == null)
				ImageData.FreeStroke = new FreeStrokeData();
			ImageData.FreeStroke.Add(new FreeStroke(currentStrokeColor, GetPenWidth()));
			// Points are stored in original image resolution, so a stroke keeps its place after a
			// resize. They are mapped back to the scaled resolution only for drawing.
			ImageData.FreeStroke.Current.Add(tool.MapToOriginalResolution(new Point(e.X, e.Y)));

			// The pen takes the colour and width of the stroke just added, so a menu change
			// mid-stroke cannot alter it.
			pen = new Pen(ImageData.FreeStroke.Current.LineColor, ImageData.FreeStroke.Current.Width);
			pen.DashCap = DashCap.Round;
		}

		/// <summary>
		/// Action for Mouse Up in the Free-Hand
		/// </summary>
		private void OnFreeHand_MouseUp()
		{
			if (graphics != null)
			{
				graphics.Dispose();
				graphics = null;
			}

			if (pen != null)
			{
				pen.Dispose();
				pen = null;
			}

			// Runs after the graphics and pen are released, and normalises the finished stroke
			// against the current Angle.
			SoftenFreeStroke();
		}

		private int GetPenWidth()
		{
			switch (toolStripComboBox1.SelectedIndex)
			{
				// Index n gives width n+1. No selection (-1) and any other index give 5, the same
				// as index 4.
				default:
				case -1:
					return 5;
				case 0:
					return 1;
				case 1:
					return 2;
				case 2:
					return 3;
				case 3:
					return 4;
				case 4:
					return 5;
			}
		}

		private void SoftenFreeStroke()
		{
			if (ImageData.FreeStroke == null)
				return;
			
			// Calculate a normalized free stroke
			RotateFreeStroke rfs = new RotateFreeStroke(ImageData.Image.Size);
			rfs.NormalizeFreeStroke(ImageData.FreeStroke.Current, ImageData.Angle);
		}

		/// <summary>
		/// Handles the OnMouseDown event depending on the current mode.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (disableEditfeatures)
				return;

			if (ImageData.ReadOnly)
				return;

			// In freehand mode nothing is recorded while strokes are hidden, nor on a right-click,
			// which opens the context menu.
			if (AsMode.Checked)
				OnArrow_MouseDown(e);
			else if (HideStroke == false && e.Button != MouseButtons.Right)
				OnFreeHand_MouseDown(e);

			OnCursorMode();
			base.OnMouseDown(e);
		}

		/// <summary>
		/// Handles the SizeChanged event
		/// </summary>
		/// <param name="e"></param>
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			// Rebuilt on every resize, from the current image size and control size. Until the
			// first resize with an image, tool is null, and DrawBitmap leaves the raw image.
			if (Image != null)
				tool = new ImageTool(Image.Size, this.Size);
		}

		/// <summary>
		/// Handles the OnMouseMove event depending on the current mode.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (disableEditfeatures)
				return;

			// tool is needed to map points, so moves are ignored before the first resize.
			if (ImageData.ReadOnly || tool == null)
				return;

			OnCursorMode();

			if (AsMode.Checked && MouseDown)
			{
				// The axis is measured from the last point where a step fired, not from the
				// previous mouse event.
				if (IsMovingWhereverEventItIsHorizontalOrVertical(e.Location, oldPoint))
					HandleMouseMovementVertical(e);
				else
					HandleMouseMovementHorizontal(e);
			}
			else if (MouseDown)
			{
				ImageData.FreeStroke.Current.Add(tool.MapToOriginalResolution(new Point(e.X, e.Y)));
				graphics.DrawLine(pen,
					tool.MapToScaledResolution(ImageData.FreeStroke.Current.LastPoint),
					tool.MapToScaledResolution(ImageData.FreeStroke.Current.CurrentPoint));
			}

			base.OnMouseMove(e);
		}

		/// <summary>
		/// Handles the OnMouseUp event depending on the current mode.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			if (disableEditfeatures)
				return;

			if (ImageData.ReadOnly)
				return;

			// Cleared before OnCursorMode so the cursor falls back to the hand in rotate mode.
			MouseDown = false;
			OnCursorMode();

			// A right-click began no stroke, so it has none to finish.
			if (AsMode.Checked == false && e.Button != MouseButtons.Right)
				OnFreeHand_MouseUp();
			base.OnMouseUp(e);
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			// The base runs before the edit check, so Click subscribers still fire when editing is
			// disabled.
			base.OnMouseClick(e);

			if (disableEditfeatures)
				return;

			if (e.Button == MouseButtons.Right)
			{
				Point p = new Point(e.X, e.Y);
				// Show expects screen coordinates.
				AppDrawMode.Show(this.PointToScreen(p));
			}
		}

		/// <summary>
		/// Reacts on an Data Changed event
		/// </summary>
		/// <param name="e"></param>
		private void imageData_Changed(TestData e)
		{
			DrawBitmap();
		}

		/// <summary>
		/// Mode: AsMode
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AsMode_Click(object sender, EventArgs e)
		{
			AsMode.Checked = true;
			FreeHandMode.Checked = false;
		}

		/// <summary>
		/// Mode: FreeHandMode
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FreeHandMode_Click(object sender, EventArgs e)
		{
			AsMode.Checked = false;
			FreeHandMode.Checked = true;
		}

		/// <summary>
		/// Delete all freestrokes
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ColorClear_Click(object sender, EventArgs e)
		{
			if (ImageData.ReadOnly)
				return;

			if (MessageBox.Show(Resource.textDeleteCaption, Resource.textConfirm, MessageBoxButtons.OKCancel) == DialogResult.OK)
			{
				ImageData.FreeStroke.Clear();
				DrawBitmap();
			}
		}

		/// <summary>
		/// Selection of a new color for the next freestroke
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ColorSelect_Click(object sender, EventArgs e)
		{
			ColorDialog dlg = new ColorDialog();
			dlg.Color = currentStrokeColor;
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				currentStrokeColor = dlg.Color;
			}
		}

		/// <summary>
		/// Shows the special content menu
		/// Drawing Width | Rotate/Free Hand | Red | Blue | Undo red/blue
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AppDrawMode_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Preselects index 4 so the list shows the width GetPenWidth already uses.
			if (toolStripComboBox1.ComboBox.SelectedIndex == -1)
				toolStripComboBox1.ComboBox.SelectedIndex = 4;

			// Stroke items stay disabled until the first stroke creates FreeStroke.
			ColorClear.Enabled = ImageData.FreeStroke != null && !ImageData.ReadOnly;
			ColorSelect.Enabled = ImageData.FreeStroke != null && !ImageData.ReadOnly;
			toolStripComboBox1.Enabled = ImageData.FreeStroke != null && !ImageData.ReadOnly;

			AsMode.Enabled = !ImageData.ReadOnly;
			FreeHandMode.Enabled = !ImageData.ReadOnly;
			Close.Enabled = true;
		}

		private void toolStripComboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			AppDrawMode.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PictureBoxDrawable));
			this.AppDrawMode = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.AsMode = new System.Windows.Forms.ToolStripMenuItem();
			this.FreeHandMode = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.ColorSelect = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripComboBox1 = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.ColorClear = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.Close = new System.Windows.Forms.ToolStripMenuItem();
			this.AppDrawMode.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// AppDrawMode
			// 
			this.AppDrawMode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.AsMode,
				this.FreeHandMode,
				this.toolStripSeparator1,
				this.ColorSelect,
				this.toolStripComboBox1,
				this.toolStripSeparator2,
				this.ColorClear,
				this.toolStripSeparator3,
				this.Close});
			this.AppDrawMode.Name = "AppDrawMode";
			resources.ApplyResources(this.AppDrawMode, "AppDrawMode");
			this.AppDrawMode.Opening += new System.ComponentModel.CancelEventHandler(this.AppDrawMode_Opening);
			// 
			// AsMode
			// 
			this.AsMode.Name = "AsMode";
			resources.ApplyResources(this.AsMode, "AsMode");
			this.AsMode.Click += new System.EventHandler(this.AsMode_Click);
			// 
			// FreeHandMode
			// 
			this.FreeHandMode.Name = "FreeHandMode";
			resources.ApplyResources(this.FreeHandMode, "FreeHandMode");
			this.FreeHandMode.Click += new System.EventHandler(this.FreeHandMode_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// ColorSelect
			// 
			this.ColorSelect.Name = "ColorSelect";
			resources.ApplyResources(this.ColorSelect, "ColorSelect");
			this.ColorSelect.Click += new System.EventHandler(this.ColorSelect_Click);
			// 
			// toolStripComboBox1
			// 
			this.toolStripComboBox1.Items.AddRange(new object[] {
				resources.GetString("toolStripComboBox1.Items"),
				resources.GetString("toolStripComboBox1.Items1"),
				resources.GetString("toolStripComboBox1.Items2"),
				resources.GetString("toolStripComboBox1.Items3"),
				resources.GetString("toolStripComboBox1.Items4")});
			this.toolStripComboBox1.Name = "toolStripComboBox1";
			resources.ApplyResources(this.toolStripComboBox1, "toolStripComboBox1");
			this.toolStripComboBox1.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBox1_SelectedIndexChanged);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// ColorClear
			// 
			this.ColorClear.Name = "ColorClear";
			resources.ApplyResources(this.ColorClear, "ColorClear");
			this.ColorClear.Click += new System.EventHandler(this.ColorClear_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// Close
			// 
			this.Close.Name = "Close";
			resources.ApplyResources(this.Close, "Close");
			this.AppDrawMode.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
