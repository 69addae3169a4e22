/*
 * Shows a clinic's name, number, contact and address fields in a dialog and copies the edited text
 * back into a Clinic object when OK is clicked. A constructor picks the Clinic, either a new one
 * or the one passed in, and then fills the text boxes from it. The OK button's Click handler
 * writes the boxes back into that same object, so the caller reads the results through the Clinic
 * property. Cancel closes the dialog without writing anything back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ZenveNo.PrintWizard.GeneralPrintElements.Data;
using ZenveNo.UI;

namespace ZenveNo.PrintWizard.GeneralPrintElements.UI
{
	/// <summary>
	/// Dialog for editing the clinic information.
	/// </summary>
	public class ClinicInfoEditor : GradientForm
	{
		///<summary>
		/// Private data member holding the clinic data.
		///</summary>
		private readonly ZenveNo.PrintWizard.GeneralPrintElements.Data.Clinic _clinic;

		private System.ComponentModel.IContainer components;
		private ZenveNo.UI.TableLayoutPanel _Table;
		private ZenveNo.UI.Label label1;
		private ZenveNo.UI.Label label3;
		private ZenveNo.UI.Label label5;
		private ZenveNo.UI.Label label9;
		private ZenveNo.UI.Label label11;
		private ZenveNo.UI.Label label13;
		private ZenveNo.UI.Label label14;
		private ZenveNo.UI.Label label15;
		private ZenveNo.UI.Label label16;
		private ZenveNo.UI.Label label17;
		private ZenveNo.UI.Button _OkButton;
		private ZenveNo.UI.Button _CancelButton;
		private ZenveNo.UI.TextBox _FaxBox;
		private ZenveNo.UI.TextBox _PhoneBox;
		private ZenveNo.UI.TextBox _CountryBox;
		private ZenveNo.UI.TextBox _PostalCodeBox;
		private ZenveNo.UI.TextBox _CityNameBox;
		private ZenveNo.UI.TextBox _Address2Box;
		private ZenveNo.UI.TextBox _Address1Box;
		private ZenveNo.UI.TextBox _ClinicNumberBox;
		private ZenveNo.UI.TextBox _ClinicNameBox;
		private ZenveNo.UI.TextBox _DateCreatedBox;
		private ZenveNo.UI.Panel _EditPanel;
		private ZenveNo.UI.Label label8;
		private ZenveNo.UI.TextBox _MailBox;

		///<summary>
		/// Public property providing access to the clinic data.
		///</summary>
		public ZenveNo.PrintWizard.GeneralPrintElements.Data.Clinic Clinic
		{
			get
			{
				// Returns the object the caller passed in when it was non-null, so edits made on
				// OK land on the caller's own instance.
				return _clinic;
			}
		}

		///<summary>
		/// Default constructor. Initializes the controls.
		///</summary>
		public ClinicInfoEditor()
		{
			// Must run before anything else, because loadClinicInfo in the other constructor needs
			// the text boxes to exist.
			InitializeComponent();

			// The parameterless path stops here, so its boxes stay as the designer left them and
			// are not filled from this new Clinic.
			_clinic = new ZenveNo.PrintWizard.GeneralPrintElements.Data.Clinic();
		}

		///<summary>
		/// Public constructor for the given clinic.
		///</summary>
		public ClinicInfoEditor(ZenveNo.PrintWizard.GeneralPrintElements.Data.Clinic clinic)
			:this()
		{
			// A null argument keeps the fresh Clinic created by this(), so the dialog always has
			// an object to write into.
			if (clinic != null)
			{
				_clinic = clinic;
			}

			// Runs after _clinic is chosen, so the boxes show the object that OK will update.
			loadClinicInfo();
		}

		private void loadClinicInfo()
		{
			this._ClinicNameBox.Text = _clinic.Name;
			this._ClinicNumberBox.Text = _clinic.Number;
			this._PhoneBox.Text = _clinic.Telephone1;
			this._FaxBox.Text = _clinic.Telephone2;
			this._PostalCodeBox.Text = _clinic.ZipCode;
			this._CountryBox.Text = _clinic.Country;
			this._CityNameBox.Text = _clinic.City;
			// Creation date is display-only: its box is read-only and setClinicInfo never writes
			// it back.
			this._DateCreatedBox.Text = _clinic.Createdate;
			this._Address1Box.Text = _clinic.Address1;
			this._Address2Box.Text = _clinic.Address2;
			this._MailBox.Text = _clinic.Email;
		}

		///<summary>
		/// Write values from the properties into the data class holding the clinic data.
		///</summary>
		private void setClinicInfo(object e, EventArgs g)
		{
			// Wired to the OK button's Click, which runs before the dialog closes with
			// DialogResult.OK; Cancel has no handler, so a cancelled edit leaves the Clinic
			// unchanged.
			_clinic.Name = _ClinicNameBox.Text;
			_clinic.Number = _ClinicNumberBox.Text;
			_clinic.Telephone1 = _PhoneBox.Text;
			_clinic.Telephone2 = _FaxBox.Text;
			_clinic.ZipCode = _PostalCodeBox.Text;
			_clinic.Country = _CountryBox.Text;
			_clinic.City = _CityNameBox.Text;
			_clinic.Address1 = _Address1Box.Text;
			_clinic.Address2 = _Address2Box.Text;
			_clinic.Email = _MailBox.Text;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The designer may leave components null, so it is disposed only when present.
				if(components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClinicInfoEditor));
            this._Table = new ZenveNo.UI.TableLayoutPanel();
            this._FaxBox = new ZenveNo.UI.TextBox();
            this._PhoneBox = new ZenveNo.UI.TextBox();
            this._CountryBox = new ZenveNo.UI.TextBox();
            this._PostalCodeBox = new ZenveNo.UI.TextBox();
            this._CityNameBox = new ZenveNo.UI.TextBox();
            this._Address2Box = new ZenveNo.UI.TextBox();
            this._Address1Box = new ZenveNo.UI.TextBox();
            this._ClinicNumberBox = new ZenveNo.UI.TextBox();
            this.label1 = new ZenveNo.UI.Label();
            this.label3 = new ZenveNo.UI.Label();
            this.label5 = new ZenveNo.UI.Label();
            this.label9 = new ZenveNo.UI.Label();
            this.label11 = new ZenveNo.UI.Label();
            this.label13 = new ZenveNo.UI.Label();
            this.label14 = new ZenveNo.UI.Label();
            this.label15 = new ZenveNo.UI.Label();
            this.label16 = new ZenveNo.UI.Label();
            this._ClinicNameBox = new ZenveNo.UI.TextBox();
            this.label8 = new ZenveNo.UI.Label();
            this.label17 = new ZenveNo.UI.Label();
            this._DateCreatedBox = new ZenveNo.UI.TextBox();
            this._MailBox = new ZenveNo.UI.TextBox();
            this._OkButton = new ZenveNo.UI.Button();
            this._CancelButton = new ZenveNo.UI.Button();
            this._EditPanel = new ZenveNo.UI.Panel();
            this._Table.SuspendLayout();
            this._EditPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _Table
            // 
            this._Table.CellSpacing = 0F;
            resources.ApplyResources(this._Table, "_Table");
            this._Table.Controls.Add(this._FaxBox, 1, 8);
            this._Table.Controls.Add(this._PhoneBox, 1, 7);
            this._Table.Controls.Add(this._CountryBox, 1, 6);
            this._Table.Controls.Add(this._PostalCodeBox, 1, 5);
            this._Table.Controls.Add(this._CityNameBox, 1, 4);
            this._Table.Controls.Add(this._Address2Box, 1, 3);
            this._Table.Controls.Add(this._Address1Box, 1, 2);
            this._Table.Controls.Add(this._ClinicNumberBox, 1, 1);
            this._Table.Controls.Add(this.label1, 0, 0);
            this._Table.Controls.Add(this.label3, 0, 1);
            this._Table.Controls.Add(this.label5, 0, 2);
            this._Table.Controls.Add(this.label9, 0, 3);
            this._Table.Controls.Add(this.label11, 0, 4);
            this._Table.Controls.Add(this.label13, 0, 5);
            this._Table.Controls.Add(this.label14, 0, 6);
            this._Table.Controls.Add(this.label15, 0, 7);
            this._Table.Controls.Add(this.label16, 0, 8);
            this._Table.Controls.Add(this._ClinicNameBox, 1, 0);
            this._Table.Controls.Add(this.label8, 0, 9);
            this._Table.Controls.Add(this.label17, 0, 10);
            this._Table.Controls.Add(this._DateCreatedBox, 1, 10);
            this._Table.Controls.Add(this._MailBox, 1, 9);
            this._Table.Name = "_Table";
            this._Table.RoundedCorners = false;
            // 
            // _FaxBox
            // 
            this._FaxBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this._FaxBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this._FaxBox, "_Mail");
            this._FaxBox.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._FaxBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this._FaxBox.Name = "_Mail";
            this._FaxBox.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // _PhoneBox
            // 
            this._PhoneBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this._PhoneBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this._PhoneBox, "_Fax");
            this._PhoneBox.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._PhoneBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this._PhoneBox.Name = "_Fax";
            this._PhoneBox.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // _CountryBox
            // 
            this._CountryBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this._CountryBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this._CountryBox, "_Country");
            this._CountryBox.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._CountryBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this._CountryBox.Name = "_Country";
            this._CountryBox.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // _PostalCodeBox
            // 
            this._PostalCodeBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this._PostalCodeBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this._PostalCodeBox, "_PostalCode");
            this._PostalCodeBox.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._PostalCodeBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this._PostalCodeBox.Name = "_PostalCode";
            this._PostalCodeBox.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // _CityNameBox
            // 
            this._CityNameBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this._CityNameBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this._CityNameBox, "_City");
            this._CityNameBox.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._CityNameBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this._CityNameBox.Name = "_City";
            this._CityNameBox.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // _Address2Box
            // 
            this._Address2Box.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this._Address2Box.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this._Address2Box, "_Address2");
            this._Address2Box.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._Address2Box.ForeColor = System.Drawing.SystemColors.WindowText;
            this._Address2Box.Name = "_Address2";
            this._Address2Box.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // _Address1Box
            // 
            this._Address1Box.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this._Address1Box.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this._Address1Box, "_Address1");
            this._Address1Box.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._Address1Box.ForeColor = System.Drawing.SystemColors.WindowText;
            this._Address1Box.Name = "_Address1";
            this._Address1Box.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // _ClinicNumberBox
            // 
            this._ClinicNumberBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this._ClinicNumberBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this._ClinicNumberBox, "_ClinicNumber");
            this._ClinicNumberBox.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._ClinicNumberBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this._ClinicNumberBox.Name = "_ClinicNumber";
            this._ClinicNumberBox.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            this.label1.Trim = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.label3.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            this.label3.Trim = false;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.label5.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            this.label5.Trim = false;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            this.label9.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            this.label9.Trim = false;
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            this.label11.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            this.label11.Trim = false;
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            this.label13.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            this.label13.Trim = false;
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            this.label14.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            this.label14.Trim = false;
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            this.label15.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            this.label15.Trim = false;
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            this.label16.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            this.label16.Trim = false;
            // 
            // _ClinicNameBox
            // 
            this._ClinicNameBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this._ClinicNameBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this._ClinicNameBox, "_ClinicName");
            this._ClinicNameBox.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._ClinicNameBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this._ClinicNameBox.Name = "_ClinicName";
            this._ClinicNameBox.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            this.label8.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            this.label8.Trim = false;
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            this.label17.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            this.label17.RoundCorners = ZenveNo.UI.Corners.All;
            this.label17.Trim = false;
            // 
            // _DateCreatedBox
            // 
            this._DateCreatedBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this._DateCreatedBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this._DateCreatedBox, "_DateCreated");
            this._DateCreatedBox.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._DateCreatedBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this._DateCreatedBox.Name = "_DateCreated";
            this._DateCreatedBox.ReadOnly = true;
            this._DateCreatedBox.TextBackColor = System.Drawing.SystemColors.Control;
            // 
            // _MailBox
            // 
            this._MailBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this._MailBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this._MailBox, "_Phone");
            this._MailBox.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._MailBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this._MailBox.Name = "_Phone";
            this._MailBox.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // _OkButton
            // 
            resources.ApplyResources(this._OkButton, "_OkButton");
            this._OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._OkButton.ImageTransparentColor = System.Drawing.Color.Empty;
            this._OkButton.Name = "_OkButton";
            this._OkButton.Click += new System.EventHandler(this.setClinicInfo);
            // 
            // _CancelButton
            // 
            resources.ApplyResources(this._CancelButton, "_CancelButton");
            this._CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._CancelButton.ImageTransparentColor = System.Drawing.Color.Empty;
            this._CancelButton.Name = "_CancelButton";
            // 
            // _EditPanel
            // 
            this._EditPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._EditPanel.Controls.Add(this._Table);
            resources.ApplyResources(this._EditPanel, "_EditPanel");
            this._EditPanel.Name = "_EditPanel";
            this._EditPanel.RoundCorners = ZenveNo.UI.Corners.All;
            this._EditPanel.TabStop = true;
            // 
            // ClinicInfoEditor
            // 
            this.AcceptButton = this._OkButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._CancelButton;
            this.Controls.Add(this._EditPanel);
            this.Controls.Add(this._OkButton);
            this.Controls.Add(this._CancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ClinicInfoEditor";
            this.ShowIcon = false;
            this._Table.ResumeLayout(false);
            this._Table.PerformLayout();
            this._EditPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
