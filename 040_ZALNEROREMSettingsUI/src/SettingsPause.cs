/*
 * Edits the name, comment and image path of a pause test setup in a WinForms panel. The
 * constructor builds the controls, casts the setup it is given and has LoadValues copy the setup's
 * fields into them, making the editors read-only when the setup is temporary or read-only. Text
 * edits, browsing for an image and deleting it all go through SetChanged, which sets isChanged and
 * raises SettingsChangedEvent. Save copies the controls back into the setup through SetValues, but
 * only when isChanged is set, the user confirms and the title is not empty. mediaPath carries the
 * chosen image path from ShowImage to SetValues.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ZenveNo.UI;
using ZALNERO.REM.SettingsData;
using ZALNERO.REM.SettingsUI.Properties;
using REMCommon.Properties;


namespace ZALNERO.REM.SettingsUI
{
    public class SettingsPause : UserControl
    {
        #region Declarations

        #region Events
        
        /// <summary>
        /// Raised with no arguments by SetChanged on every edit; during the constructor no handler
        /// can be attached yet, so loading raises nothing.
        /// </summary>
        public event TestSetupChangeddelegate SettingsChangedEvent;

        #endregion Events

        private TestSetupPause testSetup;
        /// <summary>
        /// Path of the image last loaded into pictureboxImage, or empty after a delete; it reaches
        /// testSetup only through SetValues.
        /// </summary>
        private String mediaPath;
        /// <summary>
        /// Set by SetChanged and cleared by LoadValues and by a "No" answer in Save; a successful
        /// save leaves it set.
        /// </summary>
        private Boolean isChanged;

        private System.ComponentModel.IContainer components;
        private ZenveNo.UI.RichTextBox richTextBoxComment;
        private ZenveNo.UI.Button button1;
        private ZenveNo.UI.Button button2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private ZenveNo.UI.Button button3;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.PictureBox pictureboxImage;
        private ZenveNo.UI.GroupBox groupBoxImage;
        private ZenveNo.UI.Button buttonDeleteMedia;
        private ZenveNo.UI.Button buttonBrowse;
        private ZenveNo.UI.TextBox textBoxImageTitle;
        private ZenveNo.UI.Label labelImageTitle;
        private ZenveNo.UI.ToolTip toolTip;
        private ZenveNo.UI.GroupBox groupBoxComment;
        
        #endregion

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SettingsPause(TestSetup testSetupPause)
        {
            mediaPath = "";
            // The controls must exist before LoadValues writes into them.
            InitializeComponent();

            // A setup of any other type makes this cast throw InvalidCastException.
            testSetup = (TestSetupPause) testSetupPause;

            LoadValues();
        }

        #endregion

        #region Public Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ValidateData()
        {
            // Only the title is required; the comment and the image may stay empty.
            if (textBoxImageTitle.Text.Length > 0)
            {
                return true;
            }
            else
            {
                ZenveNo.UI.MessageBox.Show(ResourceMessageBoxText.textTestNameIsEmpty, Properties.Resource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                textBoxImageTitle.Focus();
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Save(bool askUser)
        {
            if (isChanged)
            {
                // Defaults to Yes, so with askUser false changed values are saved without a
                // prompt.
                DialogResult result = DialogResult.Yes;
                if (askUser)
                    result = ZenveNo.UI.MessageBox.Show(Properties.Resource.textSaveChanges, Properties.Resource.textCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    // The same title check as ValidateData runs before writing, so an empty title
                    // blocks the save and returns false.
                    if (textBoxImageTitle.Text.Length > 0)
                    {
                        SetValues();
                        return true;
                    }
                    else
                    {
                        ZenveNo.UI.MessageBox.Show(ResourceMessageBoxText.textTestNameIsEmpty, Properties.Resource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        textBoxImageTitle.Focus();
                        return false;
                    }
                }
                else if (result == DialogResult.No)
                {
                    // Discarding clears the flag but leaves the edited text in the controls;
                    // testSetup is not touched.
                    isChanged = false;
                    return true;
                }
                else if (result == DialogResult.Cancel)
                {
                    return false;
                }
            }
            // Also reached when nothing changed, so callers may go on.
            return true;
        }

        #endregion

        #region Private Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadValues()
        {
            // A setup with a name is treated as already filled, so its image and comment are
            // loaded; otherwise only the default name is set.
            if (testSetup.TestName != null && testSetup.TestName.Length > 0)
            {
                textBoxImageTitle.Text = testSetup.TestName;
                mediaPath = testSetup.MediaPath;
                ShowImage(mediaPath);
                richTextBoxComment.Text = testSetup.Comment;
            }
            else
            {
                // The chained assignment writes the default name into testSetup at once, before
                // any Save.
                testSetup.TestName = textBoxImageTitle.Text = Properties.Resource.textPause;
            }
            // Either flag locks all four editors; otherwise all four are unlocked.
            if ((testSetup.TemporaryMode == true) || (testSetup.Readonly == true))
            {
                buttonBrowse.Enabled = false;
                buttonDeleteMedia.Enabled = false;
                textBoxImageTitle.ReadOnly = true;
                richTextBoxComment.ReadOnly = true;
            }
            else
            {
                buttonBrowse.Enabled = true;
                buttonDeleteMedia.Enabled = true;
                textBoxImageTitle.ReadOnly = false;
                richTextBoxComment.ReadOnly = false;
            }
            // Setting the Text properties above fired text_Changed and SetChanged, so the flag is
            // reset here to keep loading from counting as an edit.
            isChanged = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetChanged()
        {
            isChanged = true;
            if (SettingsChangedEvent != null)
            {
                SettingsChangedEvent();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetValues()
        {
            testSetup.TestName = textBoxImageTitle.Text;
            testSetup.Comment = richTextBoxComment.Text;
            testSetup.MediaPath = mediaPath;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ShowImage(string path)
        {
            if ((!String.IsNullOrEmpty(path)))
            {
                try
                {
                    // Image.FromFile throws OutOfMemoryException for a file that is not a valid
                    // image and FileNotFoundException for a missing file.
                    Image image = Image.FromFile(path);
                    // mediaPath changes only once the file has loaded.
                    mediaPath = path;
                    int width = pictureboxImage.Width;
                    int height = pictureboxImage.Height;
                    int imageWidth = image.Width;
                    int imageHeight = image.Height;

                    // Each side is cut to the smaller of box and image, and the whole image is
                    // drawn into that rectangle without keeping its aspect ratio: a 600x100 image
                    // in a 300x200 box becomes a 300x100 bitmap, squeezed to half its width.
                    if (width > imageWidth)
                    {
                        width = imageWidth;
                    }
                    if (height > imageHeight)
                    {
                        height = imageHeight;
                    }
                    Bitmap bitmap = new Bitmap(width, height,
                    System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                    // The bitmap takes the source DPI so the drawn size matches the pixel
                    // rectangle.
                    bitmap.SetResolution(image.HorizontalResolution, image.VerticalResolution);
                    Graphics graphics = Graphics.FromImage(bitmap);
                    graphics.DrawImage(image, new Rectangle(0, 0, width, height),
                    new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);
                    graphics.Dispose();
                    image.Dispose();
                    pictureboxImage.Image = bitmap;
                }
                catch (OutOfMemoryException outOfMemoryException)
                {
                    ZenveNo.UI.MessageBox.Show(outOfMemoryException.Message.ToString(), Properties.Resource.textCaption.ToString(),
                     MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
                catch (System.IO.FileNotFoundException fileNotFoundException)
                {
                    ZenveNo.UI.MessageBox.Show(fileNotFoundException.Message.ToString(), Properties.Resource.textCaption.ToString(),
                     MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            // The file dialog may change the process working directory, so it is saved here and
            // restored after the dialog closes.
            String currentDirectory = System.IO.Directory.GetCurrentDirectory();
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                string fileName = openFileDialog.FileName;
                // A file that fails to load leaves the state unchanged and is not marked as an
                // edit.
                if (ShowImage(fileName))
                {
                    SetChanged();
                }
            }
            System.IO.Directory.SetCurrentDirectory(currentDirectory);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void buttonDeleteMedia_Click(object sender, EventArgs e)
        {
            // Without a shown image, delete does nothing and marks no change.
            if (pictureboxImage.Image != null)
            {
                pictureboxImage.Image = null;
                mediaPath = "";
                SetChanged();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SettingsPause_FormClosing(object sender, FormClosingEventArgs e)
        {
        }    

        #endregion

        /// <summary>
        /// Wired to TextChanged on both the title and the comment box.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void text_Changed(object sender, EventArgs e)
        {
            SetChanged();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Positions, sizes and texts come from the control's resources through ApplyResources;
        /// this method also wires both TextChanged handlers and the Browse and Delete click
        /// handlers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsPause));
            this.richTextBoxComment = new ZenveNo.UI.RichTextBox();
            this.button1 = new ZenveNo.UI.Button();
            this.button2 = new ZenveNo.UI.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.button3 = new ZenveNo.UI.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.pictureboxImage = new System.Windows.Forms.PictureBox();
            this.groupBoxImage = new ZenveNo.UI.GroupBox();
            this.buttonDeleteMedia = new ZenveNo.UI.Button();
            this.buttonBrowse = new ZenveNo.UI.Button();
            this.textBoxImageTitle = new ZenveNo.UI.TextBox();
            this.labelImageTitle = new ZenveNo.UI.Label();
            this.toolTip = new ZenveNo.UI.ToolTip();
            this.groupBoxComment = new ZenveNo.UI.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureboxImage)).BeginInit();
            this.groupBoxImage.SuspendLayout();
            this.groupBoxComment.SuspendLayout();
            this.SuspendLayout();
            // 
            // richTextBoxComment
            // 
            resources.ApplyResources(this.richTextBoxComment, "richTextBoxComment");
            this.richTextBoxComment.Name = "richTextBoxComment";
            this.richTextBoxComment.TextChanged += new System.EventHandler(this.text_Changed);
            // 
            // button1
            // 
            this.button1.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            // 
            // button2
            // 
            this.button2.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // button3
            // 
            this.button3.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.button3, "button3");
            this.button3.Name = "button3";
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog";
            // 
            // pictureboxImage
            // 
            this.pictureboxImage.BackColor = System.Drawing.Color.White;
            this.pictureboxImage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.pictureboxImage, "pictureboxImage");
            this.pictureboxImage.Name = "pictureboxImage";
            this.pictureboxImage.TabStop = false;
            // 
            // groupBoxImage
            // 
            this.groupBoxImage.CaptionFormat = ZenveNo.UI.Wrap.None;
            this.groupBoxImage.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxImage.Controls.Add(this.buttonDeleteMedia);
            this.groupBoxImage.Controls.Add(this.buttonBrowse);
            this.groupBoxImage.Controls.Add(this.pictureboxImage);
            resources.ApplyResources(this.groupBoxImage, "groupBoxImage");
            this.groupBoxImage.MinimumSize = new System.Drawing.Size(0, 0);
            this.groupBoxImage.Name = "groupBoxImage";
            this.groupBoxImage.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Custom;
            this.groupBoxImage.TabStop = false;
            // 
            // buttonDeleteMedia
            // 
            this.buttonDeleteMedia.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.buttonDeleteMedia, "buttonDeleteMedia");
            this.buttonDeleteMedia.Name = "buttonDeleteMedia";
            this.toolTip.SetToolTip(this.buttonDeleteMedia, resources.GetString("buttonDeleteMedia.ToolTip"));
            this.buttonDeleteMedia.Click += new System.EventHandler(this.buttonDeleteMedia_Click);
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.buttonBrowse, "buttonBrowse");
            this.buttonBrowse.Name = "buttonBrowse";
            this.toolTip.SetToolTip(this.buttonBrowse, resources.GetString("buttonBrowse.ToolTip"));
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // textBoxImageTitle
            // 
            this.textBoxImageTitle.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxImageTitle.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxImageTitle, "textBoxImageTitle");
            this.textBoxImageTitle.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxImageTitle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxImageTitle.Name = "textBoxImageTitle";
            this.textBoxImageTitle.TextBackColor = System.Drawing.SystemColors.Window;
            this.textBoxImageTitle.TextChanged += new System.EventHandler(this.text_Changed);
            // 
            // labelImageTitle
            // 
            resources.ApplyResources(this.labelImageTitle, "labelImageTitle");
            this.labelImageTitle.Name = "labelImageTitle";
            this.labelImageTitle.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // toolTip
            // 
            this.toolTip.BackColor = System.Drawing.Color.Transparent;
            this.toolTip.OwnerDraw = true;
            // 
            // groupBoxComment
            // 
            this.groupBoxComment.CaptionFormat = ZenveNo.UI.Wrap.None;
            this.groupBoxComment.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxComment.Controls.Add(this.richTextBoxComment);
            resources.ApplyResources(this.groupBoxComment, "groupBoxComment");
            this.groupBoxComment.MinimumSize = new System.Drawing.Size(0, 0);
            this.groupBoxComment.Name = "groupBoxComment";
            this.groupBoxComment.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Custom;
            this.groupBoxComment.TabStop = false;
            // 
            // SettingsPause
            // 
            this.BackColor = System.Drawing.Color.Maroon;
            this.Controls.Add(this.groupBoxComment);
            this.Controls.Add(this.textBoxImageTitle);
            this.Controls.Add(this.labelImageTitle);
            this.Controls.Add(this.groupBoxImage);
            this.DoubleBuffered = true;
            this.Name = "SettingsPause";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureboxImage)).EndInit();
            this.groupBoxImage.ResumeLayout(false);
            this.groupBoxComment.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
