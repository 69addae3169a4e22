/*
 * Lists the detected hardware units, shows the selected unit's firmware version beside the version
 * of the bundled images, and sends those images to the unit. Both constructors end by running
 * detection, which refills the combo box and then runs the selection handler, either through
 * SelectedIndexChanged or by a direct call. The handler keeps the shared currentHardware field in
 * step with the selection, loads the images into it and sets the labels and Send button. After
 * each send, success or not, detection runs again. The second constructor also places a
 * caller-supplied control beside the form, enters service mode and closes the form after a
 * successful upgrade.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using ZenveNo.CodeDownloader;
using ZenveNo.UI;
using ZALNERO.Landetor.FirmwareUpdateAffinityEquinox.Properties;
using Button = ZenveNo.UI.Button;
using ComboBox = ZenveNo.UI.ComboBox;
using GroupBox = ZenveNo.UI.GroupBox;
using Label = ZenveNo.UI.Label;
using MessageBox = ZenveNo.UI.MessageBox;
using Panel = ZenveNo.UI.Panel;

namespace ZALNERO.Landetor.FirmwareUpdateAffinityEquinox
{
    public class MainForm : GradientForm
  {
    private ZenveNo.CodeDownloader.IHardware currentHardware;
    private readonly System.Windows.Forms.Control additionalControl;
    private IContainer components;
    private Button buttonClose;
    private GroupBox groupBoxVersionNumbers;
    private Button buttonDetect;
    private ComboBox comboBoxHardware;
    private Label label1;
    private Label label2;
    private Label labelFirmwareVersion;
    private Panel panel2;
    private GroupBox groupBoxUpgrade;
    private Button buttonSend;
    private Label labelFileFirmwareVersion;
    private Label label3;

    public MainForm()
    {
      this.InitializeComponent();
      this.additionalControl = null;
      this.labelFileFirmwareVersion.Text = Resources.textNotLoaded;
      this.buttonDetect_Click(null, null);
    }

    public MainForm(System.Windows.Forms.Control additionalControl)
    {
      this.InitializeComponent();
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.groupBoxVersionNumbers.Anchor = AnchorStyles.Top | AnchorStyles.Left;
      this.groupBoxUpgrade.Anchor = AnchorStyles.Top | AnchorStyles.Left;
      this.additionalControl = additionalControl;
      this.Controls.Add(additionalControl);
      // The control goes at the form's old right edge, and the form then grows by its width plus a
      // 12-pixel gap: a 400-wide form and a 200-wide control give x = 388 and a width of 612.
      additionalControl.Location = new System.Drawing.Point(this.Width - 12, this.groupBoxVersionNumbers.Top);
      this.Width += additionalControl.Width + 12;
      // Only this constructor enters service mode, and it does so before the first detection.
      FirmwareTools.SetServiceMode();
      this.labelFileFirmwareVersion.Text = Resources.textNotLoaded;
      this.buttonDetect_Click(null, null);
    }

    private void buttonDetect_Click(object sender, EventArgs e)
    {
      this.SuspendLayout();
      this.comboBoxHardware.Items.Clear();
      foreach (ZenveNo.CodeDownloader.IHardware detectedHardware in (IEnumerable) FirmwareTools.DetectedHardware)
        this.comboBoxHardware.Items.Add(detectedHardware);
      this.ResumeLayout();
      // After Clear there is no selection, so setting index 0 raises SelectedIndexChanged. With
      // zero or several items the handler is called directly, finds no selection and resets the
      // labels and buttons.
      if (this.comboBoxHardware.Items.Count == 1)
      {
        this.comboBoxHardware.SelectedIndex = 0;
      }
      else
      {
        this.comboBoxHardware_SelectedIndexChanged(null, null);
      }
    }

    private void comboBoxHardware_SelectedIndexChanged(object sender, EventArgs e)
    {
      // SelectedItem is null when nothing is selected, so the cast yields null here.
      this.currentHardware = (ZenveNo.CodeDownloader.IHardware) this.comboBoxHardware.SelectedItem;
      // The bundled images must be loaded before CheckUpgradeFileState, which reads
      // FileFirmwareVersion. DspUpgrade needs at least two entries.
      // No version given (null Version, as Load takes): each image's own version is read.
      // Without a selection nothing is loaded, and Send and the version labels are reset below.
      if (this.currentHardware != null)
      {
        this.currentHardware.McuUpgrade.Load(FirmwareTools.EmbeddedFirmwareMcu, null);
        this.currentHardware.DspUpgrade[0].Load(FirmwareTools.EmbeddedFirmwareDsp1, null);
        this.currentHardware.DspUpgrade[1].Load(FirmwareTools.EmbeddedFirmwareDsp2, null);
      }
      // This runs once before the labels are set, and again after the file version is shown.
      this.CheckUpgradeFileState();
      if (this.currentHardware == null)
      {
        this.labelFirmwareVersion.Visible = false;
        this.labelFileFirmwareVersion.Text = Resources.NotLoaded;
      }
      else
      {
        this.labelFirmwareVersion.Visible = true;
        this.SuspendLayout();
        if (this.currentHardware.Detected)
        {
          this.labelFirmwareVersion.Text = FirmwareTools.GetVersion(this.currentHardware.HardwareFirmwareVersion);
          ZenveNo.CodeDownloader.IFirmwareUpgrade mcuUpgrade = this.currentHardware.McuUpgrade;
          if (mcuUpgrade != null)
          {
            this.labelFileFirmwareVersion.Text = FirmwareTools.GetVersion(this.currentHardware.FileFirmwareVersion);
            this.CheckUpgradeFileState();
          }
          this.groupBoxUpgrade.Visible = true;
        }
        else
        {
          // Setting index -1 raises SelectedIndexChanged again, re-entering this handler with no
          // selection before the next line runs.
          this.comboBoxHardware.SelectedIndex = -1;
          this.comboBoxHardware.Items.Remove(this.currentHardware);
        }
        if (this.additionalControl != null)
        {
          // Tag passes the current hardware to the embedded control, and its text is cleared.
          this.additionalControl.Tag = this.currentHardware;
          this.additionalControl.Text = "";
        }
        this.ResumeLayout();
      }
    }

    /// <summary>
    /// Three states: with no hardware, everything is disabled; with no file version, the group is
    /// enabled but Send is not; with both, both are enabled.
    /// </summary>
    private void CheckUpgradeFileState()
    {
      if (this.currentHardware == null)
      {
        this.groupBoxUpgrade.Enabled = false;
        this.buttonSend.Enabled = false;
      }
      else if (this.currentHardware.FileFirmwareVersion == null)
      {
        this.groupBoxUpgrade.Enabled = true;
        this.buttonSend.Enabled = false;
      }
      else
      {
        this.groupBoxUpgrade.Enabled = true;
        this.buttonSend.Enabled = true;
      }
    }

    private void buttonClose_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    private void buttonSend_Click(object sender, EventArgs e)
    {
      try
      {
        // With no selection the cast gives null, Send throws, and the catch shows the failure
        // message.
        this.currentHardware = (ZenveNo.CodeDownloader.IHardware) this.comboBoxHardware.SelectedItem;
        this.currentHardware.Send();
        MessageBox.Show(Resources.textFirmwareUpgradeSucceeded, Resources.textUpgradeSucceeded, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        // Only the form built with an extra control closes after a successful upgrade.
        if (this.additionalControl != null)
          this.Close();
      }
      catch (Exception)
      {
        MessageBox.Show(Resources.textUpgradeFailedRestart, Resources.textUpgradeFailed, MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
      // This runs after both success and failure, so the list and versions show the unit's state
      // after the attempt.
      this.buttonDetect_Click(null, null);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Sizes, positions and texts come from the resources, keyed by each control's name. Handlers
    /// are wired here, and the constructors adjust the layout after this call.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (MainForm));
      this.buttonClose = new Button();
      this.groupBoxVersionNumbers = new GroupBox();
      this.buttonDetect = new Button();
      this.comboBoxHardware = new ComboBox();
      this.label1 = new Label();
      this.label2 = new Label();
      this.labelFirmwareVersion = new Label();
      this.panel2 = new Panel();
      this.groupBoxUpgrade = new GroupBox();
      this.buttonSend = new Button();
      this.labelFileFirmwareVersion = new Label();
      this.label3 = new Label();
      this.groupBoxVersionNumbers.SuspendLayout();
      this.groupBoxUpgrade.SuspendLayout();
      this.SuspendLayout();
      resources.ApplyResources((object) this.buttonClose, "buttonClose");
      this.buttonClose.DialogResult = DialogResult.Cancel;
      this.buttonClose.ImageTransparentColor = System.Drawing.Color.Empty;
      this.buttonClose.Name = "buttonClose";
      this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
      resources.ApplyResources((object) this.groupBoxVersionNumbers, "groupBoxVersionNumbers");
      this.groupBoxVersionNumbers.CaptionFormat = Wrap.None;
      this.groupBoxVersionNumbers.CaptionTextAlign = HorizontalAlignment.Left;
      this.groupBoxVersionNumbers.Controls.Add((System.Windows.Forms.Control) this.buttonDetect);
      this.groupBoxVersionNumbers.Controls.Add((System.Windows.Forms.Control) this.comboBoxHardware);
      this.groupBoxVersionNumbers.Controls.Add((System.Windows.Forms.Control) this.label1);
      this.groupBoxVersionNumbers.Controls.Add((System.Windows.Forms.Control) this.label2);
      this.groupBoxVersionNumbers.Controls.Add((System.Windows.Forms.Control) this.labelFirmwareVersion);
      this.groupBoxVersionNumbers.Controls.Add((System.Windows.Forms.Control) this.panel2);
      this.groupBoxVersionNumbers.Name = "groupBoxVersionNumbers";
      this.groupBoxVersionNumbers.TabStop = false;
      resources.ApplyResources((object) this.buttonDetect, "buttonDetect");
      this.buttonDetect.ImageTransparentColor = System.Drawing.Color.Empty;
      this.buttonDetect.Name = "buttonDetect";
      this.buttonDetect.Click += new EventHandler(this.buttonDetect_Click);
      resources.ApplyResources((object) this.comboBoxHardware, "comboBoxHardware");
      this.comboBoxHardware.BackColor = System.Drawing.SystemColors.Control;
      this.comboBoxHardware.DrawMode = DrawMode.OwnerDrawFixed;
      this.comboBoxHardware.FormattingEnabled = true;
      this.comboBoxHardware.Name = "comboBoxHardware";
      this.comboBoxHardware.SelectedIndexChanged += new EventHandler(this.comboBoxHardware_SelectedIndexChanged);
      resources.ApplyResources((object) this.label1, "label1");
      this.label1.Name = "label1";
      this.label1.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
      resources.ApplyResources((object) this.label2, "label2");
      this.label2.Name = "label2";
      this.label2.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
      resources.ApplyResources((object) this.labelFirmwareVersion, "labelFirmwareVersion");
      this.labelFirmwareVersion.Name = "labelFirmwareVersion";
      this.labelFirmwareVersion.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
      resources.ApplyResources((object) this.panel2, "panel2");
      this.panel2.Name = "panel2";
      resources.ApplyResources((object) this.groupBoxUpgrade, "groupBoxUpgrade");
      this.groupBoxUpgrade.CaptionFormat = Wrap.None;
      this.groupBoxUpgrade.CaptionTextAlign = HorizontalAlignment.Left;
      this.groupBoxUpgrade.Controls.Add((System.Windows.Forms.Control) this.buttonSend);
      this.groupBoxUpgrade.Controls.Add((System.Windows.Forms.Control) this.labelFileFirmwareVersion);
      this.groupBoxUpgrade.Controls.Add((System.Windows.Forms.Control) this.label3);
      this.groupBoxUpgrade.Name = "groupBoxUpgrade";
      this.groupBoxUpgrade.TabStop = false;
      resources.ApplyResources((object) this.buttonSend, "buttonSend");
      this.buttonSend.ImageTransparentColor = System.Drawing.Color.Empty;
      this.buttonSend.Name = "buttonSend";
      this.buttonSend.Click += new EventHandler(this.buttonSend_Click);
      resources.ApplyResources((object) this.labelFileFirmwareVersion, "labelFileFirmwareVersion");
      this.labelFileFirmwareVersion.Name = "labelFileFirmwareVersion";
      this.labelFileFirmwareVersion.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
      resources.ApplyResources((object) this.label3, "label3");
      this.label3.Name = "label3";
      this.label3.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
      resources.ApplyResources((object) this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add((System.Windows.Forms.Control) this.buttonClose);
      this.Controls.Add((System.Windows.Forms.Control) this.groupBoxVersionNumbers);
      this.Controls.Add((System.Windows.Forms.Control) this.groupBoxUpgrade);
      this.MaximizeBox = false;
      this.Name = "MainForm";
      this.groupBoxVersionNumbers.ResumeLayout(false);
      this.groupBoxVersionNumbers.PerformLayout();
      this.groupBoxUpgrade.ResumeLayout(false);
      this.groupBoxUpgrade.PerformLayout();
      this.ResumeLayout(false);
    }
  }
}
