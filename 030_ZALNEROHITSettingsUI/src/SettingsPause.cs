/*
 * Backs a settings page for a pause step. The constructor casts the given setup to TestSetupPause,
 * copies its test name, comment and image path into the controls, then locks editing for
 * temporary, read-only or certain protocol setups. Edits to the name or image go through
 * ChangeData, which marks the page dirty and raises SettingsChangedEvent. Save writes the control
 * values back to the data source only when the page is dirty and, if asked, only after the user
 * agrees. The image path is kept in mediaPath, which SetImage, the clear handler and
 * UpdateDataSource share.
 */
using System;
using System.Windows.Forms;

using ZenveNo.UI;
using ZALNERO.HIT.HITCommon;
using ZALNERO.HIT.HITCommon.Properties;
using ZALNERO.HIT.SettingsData;

namespace ZALNERO.HIT.SettingsUI
{
	/// <summary>
	/// Summary description for SettingsPause.
	/// </summary>
	public partial class SettingsPause : UserControl
	{
		/// <summary>
		/// Raised by ChangeData, with no arguments, after every name or image edit.
		/// </summary>
		public event TestSetupChangedDelegate SettingsChangedEvent;

		private TestSetupPause dataSource;
		private string mediaPath;
		/// <summary>
		/// Set by ChangeData and cleared by UpdateData or by a "No" answer in Save; Save does
		/// nothing while it is false.
		/// </summary>
		private bool isDataChanged;

		public SettingsPause(TestSetup testSetupPause)
		{
			mediaPath = string.Empty;
			InitializeComponent();
			// Throws InvalidCastException if the setup is not a TestSetupPause.
			dataSource = (TestSetupPause) testSetupPause;
			UpdateData();
			if (dataSource.TemporaryMode)
			{
				textBoxTestName.Enabled = false;
			}
			// Each listed protocol locks the same controls as DisableControls; any other protocol
			// leaves them enabled unless Readonly is set.
			switch (dataSource.ProtocolType)
			{
				case ProtocolType.holtersystem:
					DisablePoincareControls();
					break;
				case ProtocolType.highresolutionecg:
					DisableHRPControls();
					break;
				case ProtocolType.cardiovarprofile:
					DisableCVPControls();
					break;
				case ProtocolType.smartbp:
					DisableSmartBPControls();
					break;
			}
			if (dataSource.Readonly)
			{
				DisableControls();
			}
		}
		private void DisablePoincareControls()
		{
			DisableControls();
		}
		private void DisableHRPControls()
		{
			DisableControls();
		}
		private void DisableCVPControls()
		{
			DisableControls();
		}
		private void DisableSmartBPControls()
		{
			DisableControls();
		}
		/// <summary>
		/// The image preview stays enabled; only the name, the text and the insert and remove
		/// buttons are locked.
		/// </summary>
		private void DisableControls()
		{
			textBoxTestName.Enabled = false;
			comment.Enabled = false;
			openFile.Enabled = false;
			clean.Enabled = false;
		}
		/// <summary>
		/// Validates user data settings.
		/// <returns>true if data are valid, false otherwise.</returns>
		/// </summary>
		public bool ValidateData()
		{
			if (textBoxTestName.Text.Length <= 0)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Saves all user settings.\n
		/// <param name="askUser">Indication if user should be asked question about saving data.</param>
		/// <returns>False in case when user cancelled save, true otherwise.</returns>
		/// </summary>
		public bool Save(bool askUser)
		{
			// With askUser false the answer counts as Yes. Yes with an empty name shows an error,
			// focuses the box and returns false without saving; Cancel returns false; No drops the
			// changes and returns true.
			if(isDataChanged)
			{
				DialogResult res = DialogResult.Yes;
				if (askUser)
				{
					res = ZenveNo.UI.MessageBox.Show(Properties.Resource.textSaveChanges, 
						Properties.Resource.textCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				}
				if(res == DialogResult.Yes)
				{
					if (textBoxTestName.Text.Length <= 0)
					{
						ZenveNo.UI.MessageBox.Show(ResourceMessageBoxText.textTestNameIsEmpty, 
							Properties.Resource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
						textBoxTestName.Focus();
						return false;
					}
					UpdateDataSource();
					return true;
				}
				else if(res == DialogResult.No)
				{
					isDataChanged = false;  // не спрашиваем сохранения
					return true;
				}
				else if(res == DialogResult.Cancel)
				{
					return false;  // cancel save
				}
			}
			return true;   // no question - do save
		}
		/// <summary>
		/// Updates date.
		/// </summary>
		void UpdateData()
		{
			// A missing name is replaced by the default pause text in both the box and the data
			// source; the image and comment load only when a name exists.
			if(dataSource.TestName == null || dataSource.TestName.Length <= 0)
			{
				dataSource.TestName = textBoxTestName.Text = Properties.Resource.textPause;
			}
			else
			{
				textBoxTestName.Text = dataSource.TestName;
				mediaPath = dataSource.MediaPath;
				SetImage(mediaPath);
				comment.Text = dataSource.Comment;
			}
			groupBoxImage.Text = Properties.Resource.textImage;
			groupBoxComment.Text = Properties.Resource.textText;
			labelTitle.Text = Properties.Resource.textTestName;
			openFile.Text = Properties.Resource.textInsert;
			clean.Text = Properties.Resource.textMove;

			// Setting the name above raises TextChanged and so ChangeData; clearing the flag here
			// keeps the freshly loaded values from counting as edits.
			isDataChanged = false;
		}
		/// <summary>
		/// Event is generated if data is changed.
		/// </summary>
		void ChangeData()
		{
			isDataChanged = true;
			if(SettingsChangedEvent != null)
			{
				SettingsChangedEvent();
			}
		}
		/// <summary>
		/// Updates data source.
		/// </summary>
		void UpdateDataSource()
		{
			dataSource.TestName = textBoxTestName.Text;
			dataSource.Comment = comment.Text;
			dataSource.MediaPath = mediaPath;
        }
        /// <summary>
		/// Loads image.
		/// </summary>
		/// <param name="name">Name of the file.</param>
		bool SetImage(string name)
		{
			if (!string.IsNullOrEmpty(name))
			{
				try
				{
					System.Drawing.Image sourceImage = System.Drawing.Image.FromFile(name);
					// Set only after the file loads, so a later Save stores the path of an image
					// that was actually read.
					mediaPath = name;
					// Each side of the bitmap is the smaller of box and image, and the whole image
					// is drawn into it, so it can shrink but never enlarges: a 100x300 image in a
					// 200x150 box becomes a 100x150 bitmap.
					int srcWidth = picture.Width;
					int srcHeight = picture.Height;
					int imgWidth = sourceImage.Width;
					int imgHeight = sourceImage.Height;
					if (srcWidth > imgWidth)
					{
						srcWidth = imgWidth;
					}
					if (srcHeight > imgHeight)
					{
						srcHeight = imgHeight;
					}
					System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(srcWidth, srcHeight, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
					bmp.SetResolution(sourceImage.HorizontalResolution, sourceImage.VerticalResolution);
					System.Drawing.Graphics grD = System.Drawing.Graphics.FromImage(bmp);

					grD.DrawImage(
					sourceImage, new System.Drawing.Rectangle(0, 0, srcWidth, srcHeight), 
					new System.Drawing.Rectangle(0, 0, sourceImage.Width, sourceImage.Height), 
					System.Drawing.GraphicsUnit.Pixel);
					grD.Dispose();
					sourceImage.Dispose();
					picture.Image = bmp;
				}
				catch (System.OutOfMemoryException)
				{
					// Image.FromFile reports unreadable image data as OutOfMemoryException; both
					// failures return false before mediaPath or the shown picture change.
					return false;
				}
				catch(System.IO.FileNotFoundException)
				{
					return false;
				}
			}
			return true;
		}
		void buttonSelect_Click(object sender, System.EventArgs e)
		{
			// The working directory is saved before the dialog and restored after it, so browsing
			// does not leave it changed.
			string dir = System.IO.Directory.GetCurrentDirectory();
			if (openFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				string fileName = openFileDialog.FileName;
				// Only an image that loads counts as an edit.
				if (SetImage(fileName))
				{
					ChangeData();
				}
			}
			System.IO.Directory.SetCurrentDirectory(dir);
		}
		void buttonClear_Click(object sender, System.EventArgs e)
		{
			// Clearing an already empty picture raises no change.
			if(picture.Image != null)
			{
				picture.Image = null;
				mediaPath = string.Empty;
				ChangeData();
			}
		}
		void FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
		}
		void textBoxTestName_TextChanged(object sender, System.EventArgs e)
		{
			ChangeData();
		}
		void LoadImage_Click(object sender, System.EventArgs e)
		{

		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

	}
}
