using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.MelleFen;
using ZenveNo.UI;
using ZALNERO.HIT.HITCommon;
using ZALNERO.HIT.HITCommon.Properties;

namespace ZALNERO.HIT.TestUI {
  /// <summary>
  /// This class provides the functionality for HIT charts
  /// </summary>
  public class HITChart : Chart {
    /// <summary>
    /// Fires when the Input Level is changed in the UI
    /// </summary>
    internal event ChartInputs.InputLevelChangedHandler InputLevelChanged;
    /// <summary>
    /// Fires when the chart is moved
    /// </summary>
    internal event ChartNotifications.AxisScaleChangedHandler AxisScaleChanged;

    /// <summary>
    /// Constructor
    /// </summary>
    public HITChart(ContentArea contentArea) {
      #region Initialize private members
      m_ChartEnabled = true;
      // The starting level is 70, shown in dB until SetInputLevelExtension changes the unit.
      m_InternalInputLevelValue = 70;
      m_InputLevelExtension = Resource.textDB;
      #endregion

      InitializeComponent();
      m_ContentArea = contentArea;
      buttonMoveUp.Image = ZenveNo.UI.Properties.Resources.Up_green_24x24;
      buttonMoveUp.BackColor = Color.White;
      buttonMoveDown.Image = ZenveNo.UI.Properties.Resources.Down_green_24x24;
      buttonMoveDown.BackColor = Color.White;
      // This runs after InitializeComponent because the setter needs the scroll bar. The default
      // of 70 must lie within the bar's bounds, or it is ignored and the bar keeps its designer
      // value.
      InputlevelValue = m_InternalInputLevelValue;
      buttonMoveDown.Update();
      buttonMoveUp.Update();
    }

    #region Private members
    /// <summary>
    /// The actual HIT UI
    /// </summary>
    private ContentArea m_ContentArea;
    /// <summary>
    /// The current Input Level value
    /// </summary>
    private int m_InternalInputLevelValue;
    /// <summary>
    /// Is true when the <see cref="m_InternalInputLevelValue"/> is included in a ScrollValueChanged event
    /// </summary>
    private bool m_UpdateInternalInputLevelValue = false;
    /// <summary>
    /// If the chart is allowed to increase at the upper limit and/or increase at the lower limit
    /// </summary>
    private bool m_ReverseYAxis;
    /// <summary>
    /// If the label should have AutoGrid lines or not
    /// </summary>
    private bool m_ShowLabelGridLines;
    /// <summary>
    /// If the chart is enabled or not
    /// </summary>
    private bool m_ChartEnabled = true;
    /// <summary>
    /// The extension for the Input Label
    /// </summary>
    private string m_InputLevelExtension;
    /// <summary>
    /// The signal output type
    /// </summary>
    private SignalOutputTypes m_SignalOutputType;
    #endregion

    #region Public members
    /// <summary>
    /// Returns or sets the Scroll Bar Enabled flag
    /// </summary>
    public bool ScrollBarInputLevelEnabled {
      get { return m_ScrollInputLevel.Enabled; }
      set { m_ScrollInputLevel.Enabled = value; }
    }
    /// <summary>
    /// Returns or sets the Scroll Bar Visible flag
    /// </summary>
    public bool ScrollBarInputLevelVisible {
      get { return m_ScrollInputLevel.Visible; }
      set {
        m_ScrollInputLevel.Visible = value;
        m_LabelScrollInputLevel.Visible = value;
        if (value) {
          LabelScrollInputLevelSize();
        }
      }
    }
    /// <summary>
    /// Returns or sets the Locked Axis
    /// </summary>
    public Axis LockedAxis { get; set; }
    /// <summary>
    /// Returns or sets the Up and Down Buttons Visible flag
    /// </summary>
    public bool UpDownButtonVisible {
      get { return buttonMoveUp.Visible; }
      set {
        buttonMoveDown.Visible = value;
        buttonMoveUp.Visible = value;
        if (value) {
          UpDownButtonMiddle();
        }
      }
    }
    /// <summary>
    /// Returns or sets the internal Input Level Value, and sets the correct Scroll Bar Value
    /// </summary>
    public int InputlevelValue {
      get { return m_InternalInputLevelValue; }
      set {
        // Values outside the current bounds are dropped without notice, and the stored level and
        // the bar keep their old values.
        if (value < m_ScrollInputLevel.Minimum)
          return;
        if (value > m_ScrollInputLevel.Maximum)
          return;
        // The flag is cleared after the range checks so that the ValueChanged raised by this
        // assignment does not reach InputLevelChanged.
        m_UpdateInternalInputLevelValue = false;
        m_InternalInputLevelValue = value;
        int oldBarValue = m_ScrollInputLevel.Value;
        if (m_InternalInputLevelValue == m_ScrollInputLevel.Maximum) {
          m_ScrollInputLevel.Value = m_ScrollInputLevel.Minimum;
        } else if (m_InternalInputLevelValue == m_ScrollInputLevel.Minimum) {
          m_ScrollInputLevel.Value = m_ScrollInputLevel.Maximum;
        } else {
          // Max - ((Max - Min) - (Max - v)) reduces to Max + Min - v, so the bar runs inverted and
          // a higher level sits nearer the top. With Minimum 40 and Maximum 120, a level of 70
          // puts the bar at 90. The two branches above give the same result for the end points.
          m_ScrollInputLevel.Value = (m_ScrollInputLevel.Maximum - //Inverting the ScrollbarValue
                                       ((m_ScrollInputLevel.Maximum - m_ScrollInputLevel.Minimum) - //creating the distance betweet the two bounds
                                         (m_ScrollInputLevel.Maximum - m_InternalInputLevelValue)) //computing the offset from the highest bound of the new Value
                                     );
        }
        // A bar already at this value raises no ValueChanged, so nothing would set the flag again.
        if (m_ScrollInputLevel.Value == oldBarValue)
          m_UpdateInternalInputLevelValue = true;
      }
    }
    #endregion

    #region Overridden functions
    /// <summary>
    /// Updates UI elements
    /// </summary>
    protected override void DoUpdateUi() {
      base.DoUpdateUi();
      LabelScrollInputLevelSize();
      UpDownButtonMiddle();
    }
    #endregion

    /// <summary>
    /// Moving chart upwards/downwards
    /// </summary>
    internal bool ShiftAxisScale(bool direction) {
      // This returns false and changes nothing when there are no coordinate systems or when any
      // unlocked Y-axis is already at its limit. AxisScaleChanged fires only when it returns true.
      if (coordSystems.Count <= 0)
        return false;
      HITTestTypes testType = (HITTestTypes)32;
      double max = 0.0;
      double min = 0.0;
      // We want to list every coordinatesystem for each unique Y-axis.
      // If we do not do that then we will "move" the same Y-axis twice, and the we might reach the limit as we go move it two steps, not one.
      List<CoordinateSystem> coords = new List<CoordinateSystem>();
      // The first pass only checks the limits. Because it returns before any axis is changed, the
      // axes shift either all together or not at all.
      foreach (CoordinateSystem c in coordSystems.Keys) {
        if (c.YAxis != LockedAxis) {
          #region Check for the 1-10 axis
          // An axis spanning exactly 11 units is never shifted here. The move goes to the content
          // area instead, once for each such coordinate system, and these calls happen even if a
          // later axis makes the method return false.
          if (c.YAxis.Max - c.YAxis.Min == 11) {
            if (m_ContentArea != null)
              m_ContentArea.OffsetYaxis(direction);
            continue;
          }
          #endregion
          CoordinateSystem alreadyCheckedCoordinateSystem = coords.Find(cs => cs.YAxis == c.YAxis);
          if (alreadyCheckedCoordinateSystem == null) {
            coords.Add(c);
            // With a reversed Y axis the directions are swapped: false moves toward MaxValue through
            // GetNextValue, and true moves toward MinValue.
            if (m_ReverseYAxis) {
              if (!direction && c.YAxis.Min < YaxisDefines.MaxValue())
                continue;
              if (direction && c.YAxis.Max > YaxisDefines.MinValue())
                continue;
            } else {
              if (direction && c.YAxis.Max < YaxisDefines.MaxValue())
                continue;
              if (!direction && c.YAxis.Min > YaxisDefines.MinValue())
                continue;
            }
            return false;
          }
        }
      }

      foreach (CoordinateSystem c in coords) {
        if (m_ReverseYAxis) {
          if (!direction) {
            if (c.YAxis.Min < YaxisDefines.MaxValue()) {
              c.YAxis.ClearGridLines();
              // Max and Min are computed before either one is assigned, so both steps start from
              // the old bounds.
              max = YaxisDefines.GetNextValue(c.YAxis.Max);
              min = YaxisDefines.GetNextValue(c.YAxis.Min);
              c.YAxis.ClearLabels();
              c.YAxis.Max = max;
              c.YAxis.Min = min;
              if (m_ShowLabelGridLines) {
                // With dual grid lines on, a heavier grid at 11 is laid together with a finer grid
                // at 55. Otherwise only the grid at 11 is used.
                c.YAxis.SetAutoGrid(11, LineStyle.None, 2f);
                c.YAxis.SetAutoGrid(55, LineStyle.None, 1f);
              } else {
                c.YAxis.SetAutoGrid(11, LineStyle.None);
              }
              // Labels are passed as (max, min) in this mode and as (min, max) in the other mode
              // below.
              c.YAxis.AddMultipleLabels(1, YaxisDefines.GetRange(testType, max, min));
            }
          } else {
            if (c.YAxis.Max > YaxisDefines.MinValue()) {
              c.YAxis.ClearGridLines();
              max = YaxisDefines.GetPreviousValue(c.YAxis.Max);
              min = YaxisDefines.GetPreviousValue(c.YAxis.Min);
              c.YAxis.ClearLabels();
              c.YAxis.Max = max;
              c.YAxis.Min = min;
              if (m_ShowLabelGridLines) {
                c.YAxis.SetAutoGrid(11, LineStyle.None, 2f);
                c.YAxis.SetAutoGrid(55, LineStyle.None, 1f);
              } else {
                c.YAxis.SetAutoGrid(11, LineStyle.None);
              }
              c.YAxis.AddMultipleLabels(1, YaxisDefines.GetRange(testType, max, min));
            }
          }
        } else {
          if (direction) {
            if (c.YAxis.Max < YaxisDefines.MaxValue()) {
              c.YAxis.ClearGridLines();
              max = YaxisDefines.GetNextValue(c.YAxis.Max);
              min = YaxisDefines.GetNextValue(c.YAxis.Min);
              c.YAxis.ClearLabels();
              c.YAxis.Max = max;
              c.YAxis.Min = min;
              if (m_ShowLabelGridLines) {
                c.YAxis.SetAutoGrid(11, LineStyle.None, 2f);
                c.YAxis.SetAutoGrid(55, LineStyle.None, 1f);
              } else {
                c.YAxis.SetAutoGrid(11, LineStyle.None);
              }
              c.YAxis.AddMultipleLabels(1, YaxisDefines.GetRange(testType, min, max));
            }
          } else {
            if (c.YAxis.Min > YaxisDefines.MinValue()) {
              c.YAxis.ClearGridLines();
              max = YaxisDefines.GetPreviousValue(c.YAxis.Max);
              min = YaxisDefines.GetPreviousValue(c.YAxis.Min);
              c.YAxis.ClearLabels();
              c.YAxis.Max = max;
              c.YAxis.Min = min;
              if (m_ShowLabelGridLines) {
                c.YAxis.SetAutoGrid(11, LineStyle.None, 2f);
                c.YAxis.SetAutoGrid(55, LineStyle.None, 1f);
              } else {
                c.YAxis.SetAutoGrid(11, LineStyle.None);
              }
              c.YAxis.AddMultipleLabels(1, YaxisDefines.GetRange(testType, min, max));
            }
          }
        }
      }

      // Listeners get the direction that was asked for, even when the reversed Y axis moved
      // the scale the other way.
      if (AxisScaleChanged != null)
        AxisScaleChanged(this, direction);
      return true;
    }

    /// <summary>
    /// Moving chart upwards/downwards
    /// </summary>
    internal bool ShiftAxisScaleWithLimits(bool direction, double YaxisMax, double YaxisMin) {
      if (coordSystems.Count <= 0)
        return false;
      HITTestTypes testType = (HITTestTypes)32;
      double max = 0.0;
      double min = 0.0;
      // We want to list every coordinatesystem for each unique Y-axis.
      // If we do not do that then we will "move" the same Y-axis twice, and the we might reach the limit as we go move it two steps, not one.
      List<CoordinateSystem> coords = new List<CoordinateSystem>();
      foreach (CoordinateSystem c in coordSystems.Keys) {
        if (c.YAxis != LockedAxis) {
         
          CoordinateSystem alreadyCheckedCoordinateSystem = coords.Find(cs => cs.YAxis == c.YAxis);
          if (alreadyCheckedCoordinateSystem == null) {
            coords.Add(c);
            if (m_ReverseYAxis) {
              if (!direction && c.YAxis.Min < YaxisMax)
                continue;
              if (direction && c.YAxis.Max > YaxisMin)
                continue;
            } else {
              if (direction && c.YAxis.Max < YaxisMax)
                continue;
              if (!direction && c.YAxis.Min > YaxisMin)
                continue;
            }
            return false;
          }
        }
      }

      foreach (CoordinateSystem c in coords) {
        if (m_ReverseYAxis) {
          if (!direction) {
            if (c.YAxis.Min < YaxisMax) {
              c.YAxis.ClearGridLines();
              max = YaxisDefines.GetNextValue(c.YAxis.Max, c.YAxis.Max, c.YAxis.Min);
              min = YaxisDefines.GetNextValue(c.YAxis.Min, c.YAxis.Max, c.YAxis.Min);
              c.YAxis.ClearLabels();
              c.YAxis.Max = max;
              c.YAxis.Min = min;
              if (m_ShowLabelGridLines) {
                c.YAxis.SetAutoGrid(11, LineStyle.None, 2f);
                c.YAxis.SetAutoGrid(55, LineStyle.None, 1f);
              } else {
                c.YAxis.SetAutoGrid(11, LineStyle.None);
              }
              c.YAxis.AddMultipleLabels(1, YaxisDefines.GetRange(testType, max, min));
            }
          } else {
            // This branch checks against the YaxisMin argument, as the limit check above does.
            if (c.YAxis.Max > YaxisMin) {
              c.YAxis.ClearGridLines();
              max = YaxisDefines.GetPreviousValue(c.YAxis.Max, c.YAxis.Max, c.YAxis.Min);
              min = YaxisDefines.GetPreviousValue(c.YAxis.Min, c.YAxis.Max, c.YAxis.Min);
              c.YAxis.ClearLabels();
              c.YAxis.Max = max;
              c.YAxis.Min = min;
              if (m_ShowLabelGridLines) {
                c.YAxis.SetAutoGrid(11, LineStyle.None, 2f);
                c.YAxis.SetAutoGrid(55, LineStyle.None, 1f);
              } else {
                c.YAxis.SetAutoGrid(11, LineStyle.None);
              }
              c.YAxis.AddMultipleLabels(1, YaxisDefines.GetRange(testType, max, min));
            }
          }
        } else {
          if (direction) {
            if (c.YAxis.Max < YaxisMax) {
              c.YAxis.ClearGridLines();
              max = YaxisDefines.GetNextValue(c.YAxis.Max, c.YAxis.Max, c.YAxis.Min);
              min = YaxisDefines.GetNextValue(c.YAxis.Min, c.YAxis.Max, c.YAxis.Min);
              c.YAxis.ClearLabels();
              c.YAxis.Max = max;
              c.YAxis.Min = min;
              if (m_ShowLabelGridLines) {
                c.YAxis.SetAutoGrid(11, LineStyle.None, 2f);
                c.YAxis.SetAutoGrid(55, LineStyle.None, 1f);
              } else {
                c.YAxis.SetAutoGrid(11, LineStyle.None);
              }
              c.YAxis.AddMultipleLabels(1, YaxisDefines.GetRange(testType, min, max));
            }
          } else {
            if (c.YAxis.Min > YaxisMin) {
              c.YAxis.ClearGridLines();
              max = YaxisDefines.GetPreviousValue(c.YAxis.Max, c.YAxis.Max, c.YAxis.Min);
              min = YaxisDefines.GetPreviousValue(c.YAxis.Min, c.YAxis.Max, c.YAxis.Min);
              c.YAxis.ClearLabels();
              c.YAxis.Max = max;
              c.YAxis.Min = min;
              if (m_ShowLabelGridLines) {
                c.YAxis.SetAutoGrid(11, LineStyle.None, 2f);
                c.YAxis.SetAutoGrid(55, LineStyle.None, 1f);
              } else {
                c.YAxis.SetAutoGrid(11, LineStyle.None);
              }
              c.YAxis.AddMultipleLabels(1, YaxisDefines.GetRange(testType, min, max));
            }
          }
        }
      }

      if (AxisScaleChanged != null)
        AxisScaleChanged(this, direction);
      return true;
    }

    /// <summary>
    /// Sets the size for the Scroll InputLevel Label
    /// </summary>
    private void LabelScrollInputLevelSize() {
      if (coordSystems.Count <= 0)
        return;
      //Computing the screen position
      CoordinateSystem coord = null;
      // The last coordinate system is the fallback. If any are marked, the last marked one is used
      // instead.
      foreach (CoordinateSystem c in coordSystems.Keys) {
        coord = c;
      }
      foreach (CoordinateSystem c in coordSystems.Keys) {
        if (c.Marked) {
          coord = c;
        }
      }
      XYPoint p1, p2;
      p1.X = coord.XAxis.Min;
      p1.Y = coord.YAxis.Min;
      p2.X = coord.XAxis.Max;
      p2.Y = coord.YAxis.Max;
      Point sp1 = coord.ToScreen(p1);
      Point sp2 = coord.ToScreen(p2);
      // Screen Y grows downward, so sp1 is the bottom-left corner and the height is sp1.Y - sp2.Y.
      // The rectangle's Y is therefore the bottom edge, and rect.Y - rect.Height is the top.
      Rectangle rect = new Rectangle(sp1.X, sp1.Y, sp2.X - sp1.X, sp1.Y - sp2.Y);

      //Setting the correct values on the Scroll bar and the label.
      m_ScrollInputLevel.BringToFront();
      Point newLocation = m_ScrollInputLevel.Location;
      // The bar is placed 2 px to the right of the plot area and spans its full height.
      newLocation.X = (rect.X + rect.Width) + 2;
      newLocation.Y = rect.Y - rect.Height;
      m_ScrollInputLevel.Location = newLocation;

      Size newSize = m_ScrollInputLevel.Size;
      newSize.Height = rect.Height;
      m_ScrollInputLevel.Size = newSize;

      int labelSize = m_LabelScrollInputLevel.Size.Width;
      // The label sits 22 px above the top of the bar, shifted left by half its width plus 15 px.
      newLocation.Y -= 22;
      newLocation.X -= labelSize / 2 + 15;
      m_LabelScrollInputLevel.BringToFront();
      m_LabelScrollInputLevel.BackColor = Color.White;
      m_LabelScrollInputLevel.ForeColor = TitleTextColor;
      m_LabelScrollInputLevel.Location = newLocation;
    }

    /// <summary>
    /// Sets the correct position of the Up and Down Buttons
    /// </summary>
    private void UpDownButtonMiddle() {
      if (coordSystems.Count <= 0)
        return;
      //Computing the screen position
      CoordinateSystem coord = null;
      foreach (CoordinateSystem c in coordSystems.Keys) {
        coord = c;
      }
      foreach (CoordinateSystem c in coordSystems.Keys) {
        if (c.Marked) {
          coord = c;
        }
      }
      XYPoint p1, p2;
      p1.X = coord.XAxis.Min;
      p1.Y = coord.YAxis.Min;
      p2.X = coord.XAxis.Max;
      p2.Y = coord.YAxis.Max;
      Point sp1 = coord.ToScreen(p1);
      Point sp2 = coord.ToScreen(p2);
      Rectangle rect = new Rectangle(sp1.X, sp1.Y, sp2.X - sp1.X, sp1.Y - sp2.Y);

      //Setting the correct position for the buttons
      Point newLocation = buttonMoveUp.Location;
      // The up button sits 30 px above the top of the plot area and the down button 5 px below its
      // bottom, both 25 px left of it.
      newLocation.X = rect.X - 25;
      newLocation.Y = (rect.Y - rect.Height) - 30;
      buttonMoveUp.Location = newLocation;
      newLocation.Y = rect.Y + 5;
      buttonMoveDown.Location = newLocation;
      buttonMoveDown.BringToFront();
      buttonMoveUp.BringToFront();
    }

    #region Private Event Handlers
    private void ScrollbarMoved(object sender, EventArgs e) {
      // Calls from other threads are queued to the UI thread and the handler returns at once, so
      // the caller does not wait for the update.
      if (InvokeRequired) {
        BeginInvoke(new EventHandler(ScrollbarMoved), new object[] { sender, e });
        return;
      }
      int val = m_ScrollInputLevel.Value;
      if (m_ScrollInputLevel.Value == m_ScrollInputLevel.Maximum) {
        val = m_ScrollInputLevel.Minimum;
      } else if (m_ScrollInputLevel.Value == m_ScrollInputLevel.Minimum) {
        val = m_ScrollInputLevel.Maximum;
      } else {
        // This is the same inversion as in InputlevelValue (Max + Min - bar value), so moving the
        // bar up raises the level. With bounds 40..120, a bar value of 90 gives a level of 70.
        val = (m_ScrollInputLevel.Maximum - //Inverting the ScrollbarValue
                ((m_ScrollInputLevel.Maximum - m_ScrollInputLevel.Minimum) - //creating the distance betweet the two bounds
                  (m_ScrollInputLevel.Maximum - m_ScrollInputLevel.Value)) //computing the offset from the highest bound of the new Value
              );
      }

      // Only the exact dB extension text prints the level as an integer. Any other extension
      // treats the level as tenths, so 705 shows as "70.50".
      if (m_InputLevelExtension == Resource.textDB) //Standard
      {
        m_LabelScrollInputLevel.Text = val.ToString() + " " + m_InputLevelExtension;
      } else //With pressure option
      {
        m_LabelScrollInputLevel.Text = (val / 10.0).ToString("0.00") + " " + m_InputLevelExtension;
      }
      m_InternalInputLevelValue = val;
      if (InputLevelChanged != null) {
        // The event is held back only for the first change after InputlevelValue was set from
        // code. Every later bar change is reported.
        if (m_UpdateInternalInputLevelValue) {
          InputLevelChanged(this, val);
        }
      }
      m_UpdateInternalInputLevelValue = true;
      m_LabelScrollInputLevel.Update();
      Invalidate();
    }

    private void OnButtonMoveDown_Clicked(object sender, EventArgs e) {
      if (InvokeRequired) {
        BeginInvoke(new EventHandler(OnButtonMoveDown_Clicked), new object[] { sender, e });
        return;
      }
      ShiftAxisScale(false);
    }

    private void OnButtonMoveUp_Clicked(object sender, EventArgs e) {
      if (InvokeRequired) {
        BeginInvoke(new EventHandler(OnButtonMoveUp_Clicked), new object[] { sender, e });
        return;
      }
      ShiftAxisScale(true);
    }


    #endregion

    #region Mouse event handlers
    /// <summary>
    /// OnMouseClick implementation.
    /// </summary>
    /// <param name="e">A <see cref="T:System.Windows.Forms.MouseEventArgs"/> that contains the event date.</param>
    protected override void OnMouseClick(MouseEventArgs e) {
      // While interaction is off, clicks and button presses are swallowed before the base chart
      // sees them. The up/down buttons and the scroll bar are separate controls and are not
      // blocked by this.
      if (!m_ChartEnabled)
        return;
      base.OnMouseClick(e);
    }
    /// <summary>
    /// Raises the MouseUp event.
    /// </summary>
    /// <param name="e">A <see cref="T:System.Windows.Forms.MouseEventArgs"/> that contains the event data.</param>
    protected override void OnMouseUp(MouseEventArgs e) {
      if (!m_ChartEnabled)
        return;
      base.OnMouseUp(e);
    }
    /// <summary>
    /// Raises the MouseDown event.
    /// </summary>
    /// <param name="e">A MouseEventArgs that contains the event data.</param>
    protected override void OnMouseDown(MouseEventArgs e) {
      if (!m_ChartEnabled)
        return;
      base.OnMouseDown(e);
    }
    #endregion

    #region Public functions

    /// <summary>
    /// Defines which type of level extension should be used; pressure or normal
    /// </summary>
    public void SetInputLevelExtension(string text) {
      m_InputLevelExtension = text;
    }

    /// <summary>
    /// Sets the correct maximum level on the scroll bar that is being used to either increase or decrease the Input Level
    /// </summary>
    public void SetMaxInputLevel(int level) {
      // Compared against the raw bar value, which is inverted. The level is moved before Maximum
      // changes, so the setter still checks it against the old bounds.
      if (level < m_ScrollInputLevel.Value) {
        InputlevelValue = level;
      }
      m_ScrollInputLevel.Maximum = level;
    }

    /// <summary>
    /// Sets the correct minimal level on the Scrollbar that is being used to either increase or decrease the Input Level
    /// </summary>
    public void SetMinInputLevel(int level) {
      // As in SetMaxInputLevel, the level is set first and checked against the old bounds before
      // Minimum is replaced.
      if (level > m_ScrollInputLevel.Value) {
        InputlevelValue = level;
      }
      m_ScrollInputLevel.Minimum = level;
    }
    #endregion
		#region Component Designer generated code
		/// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing) {
        if (components != null) {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      ComponentResourceManager resources = new ComponentResourceManager(typeof(HITChart));
      m_ScrollInputLevel = new ZenveNo.UI.VScrollBar();
      buttonMoveDown = new IconButton();
      buttonMoveUp = new IconButton();
      m_LabelScrollInputLevel = new System.Windows.Forms.Label();
      SuspendLayout();
      // 
      // m_ScrollInputLevel
      // 
      resources.ApplyResources(m_ScrollInputLevel, "m_ScrollInputLevel");
      m_ScrollInputLevel.BackColor = Color.White;
      m_ScrollInputLevel.ForeColor = Color.White;
      m_ScrollInputLevel.LargeChange = 5;
      m_ScrollInputLevel.Minimum = 40;
      m_ScrollInputLevel.Name = "m_ScrollInputLevel";
      m_ScrollInputLevel.PaintType = ZenveNo.UI.VScrollBar.PaintTypes.StandardVertical;
      m_ScrollInputLevel.TabStop = true;
      m_ScrollInputLevel.Value = 45;
      m_ScrollInputLevel.ValueChanged += new EventHandler(ScrollbarMoved);
      // 
      // buttonMoveDown
      // 
      buttonMoveDown.Hotkey = System.Drawing.Text.HotkeyPrefix.None;
      buttonMoveDown.Image = null;
      buttonMoveDown.ImageTransparentColor = Color.Empty;
      resources.ApplyResources(buttonMoveDown, "buttonMoveDown");
      buttonMoveDown.Name = "buttonMoveDown";
      buttonMoveDown.Click += new EventHandler(OnButtonMoveDown_Clicked);
      // 
      // buttonMoveUp
      // 
      buttonMoveUp.Hotkey = System.Drawing.Text.HotkeyPrefix.None;
      buttonMoveUp.Image = null;
      buttonMoveUp.ImageTransparentColor = Color.Silver;
      resources.ApplyResources(buttonMoveUp, "buttonMoveUp");
      buttonMoveUp.Name = "buttonMoveUp";
      buttonMoveUp.Click += new EventHandler(OnButtonMoveUp_Clicked);
      // 
      // m_LabelScrollInputLevel
      // 
      resources.ApplyResources(m_LabelScrollInputLevel, "m_LabelScrollInputLevel");
      m_LabelScrollInputLevel.ForeColor = Color.Black;
      m_LabelScrollInputLevel.Name = "m_LabelScrollInputLevel";
      // 
      // HITChart
      // 
      resources.ApplyResources(this, "$this");
      AutoScaleMode = AutoScaleMode.None;
      Controls.Add(m_LabelScrollInputLevel);
      Controls.Add(buttonMoveDown);
      Controls.Add(buttonMoveUp);
      Controls.Add(m_ScrollInputLevel);
      Name = "HITChart";
      Controls.SetChildIndex(m_ScrollInputLevel, 0);
      Controls.SetChildIndex(buttonMoveUp, 0);
      Controls.SetChildIndex(buttonMoveDown, 0);
      Controls.SetChildIndex(m_LabelScrollInputLevel, 0);
      ResumeLayout(false);
      PerformLayout();
		}

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components;
    private ZenveNo.UI.VScrollBar m_ScrollInputLevel;
    private IconButton buttonMoveDown;
    private IconButton buttonMoveUp;
    private System.Windows.Forms.Label m_LabelScrollInputLevel;
		#endregion

    internal bool IsDualGridEnabled() {
      return m_ShowLabelGridLines;
    }
    internal void SetDualGridEnabled(bool value) {
      m_ShowLabelGridLines = value;
    }
    internal bool IsYAxisReversed() {
      return m_ReverseYAxis;
    }
    internal void SetYAxisReversed(bool value) {
      m_ReverseYAxis = value;
    }
    internal bool IsChartEnabled() {
      // This reports the control's Enabled property, not the flag set by SetInteractionEnabled.
      return base.Enabled;
    }
    internal void SetInteractionEnabled(bool value) {
      m_ChartEnabled = value;
    }
    internal SignalOutputTypes GetSignalOutputType() {
      return m_SignalOutputType;
    }
    internal void SetSignalOutputType(SignalOutputTypes value) {
      m_SignalOutputType = value;
    }
  }
}
