/*
 * Shows a dialog listing protocols under region headings, each with a check box that starts in its
 * given shown state. The grouped constructor first runs the parameterless one, which creates the
 * region-name map and the controls, then adds one list group per region and one item per protocol.
 * When OK is clicked, the names of the unchecked items are collected into ProtocolList before the
 * dialog closes with an OK result; Cancel leaves that list empty.
 */
namespace ZenveNo.UI
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ZenveNo.GeneralSuiteAndModuleInterface;
    using ZenveNo.UI.Properties;

	/// <summary>
	/// Dialog for choosing which protocols are shown or hidden.
	/// </summary>
	public class ShowHideProtocolsDialog : GradientForm
	{
        /// <summary>
        /// Maps each region code to the heading text used for its list group; filled once by
        /// InitializeProtocolListSetup.
        /// </summary>
        private Dictionary<RegionCode, string> regionStrings;
        /// <summary>
        /// After OK, holds the names of protocols left unchecked, in list order, with a name
        /// repeated if it appears under several regions.
        /// </summary>
        private List<string> protocolList;

        public List<string> ProtocolList
        {
            get 
            {
                return protocolList;
            }
        }

		private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ListView protocolListView;
        private Button cancelButton;
        private Button okButton;
        private ColumnHeader protocolNameColumnHeader;

        public ShowHideProtocolsDialog()
        {
            regionStrings = new Dictionary<RegionCode, string>(11);
            protocolList = new List<string>();
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Must follow the dictionary's creation above, because it adds entries to it.
            InitializeProtocolListSetup();

            return;
		}

        /// <summary>
        /// Each pair gives a region and its protocols as name/shown pairs; a true value starts the
        /// item checked.
        /// </summary>
        public ShowHideProtocolsDialog(IEnumerable<KeyValuePair<RegionCode, IEnumerable<KeyValuePair<string, bool>>>> groupedProtocolList) : this()
        {
            foreach (KeyValuePair<RegionCode, IEnumerable<KeyValuePair<string, bool>>> regionalProtocols in groupedProtocolList)
            {
                // A region code missing from regionStrings makes this indexer throw
                // KeyNotFoundException.
                ListViewGroup newGroup = new ListViewGroup(regionStrings[regionalProtocols.Key]);
                protocolListView.Groups.Add(newGroup);
                foreach (KeyValuePair<string, bool> protocol in regionalProtocols.Value)
                {
                    ListViewItem newProtocol = new ListViewItem(protocol.Key, newGroup);
                    newProtocol.Checked = protocol.Value;
                    protocolListView.Items.Add(newProtocol);
                }
            }
        }


        /// <summary>
        /// Every region that callers may pass to the grouped constructor needs an entry here; Add
        /// throws if the same code is added twice.
        /// </summary>
        private void InitializeProtocolListSetup()
        {
            this.regionStrings.Add(RegionCode.AU, Keywords.AU);
            this.regionStrings.Add(RegionCode.DK, Keywords.DK);
            this.regionStrings.Add(RegionCode.France, Keywords.France);
            this.regionStrings.Add(RegionCode.Germany, Keywords.Germany);
            this.regionStrings.Add(RegionCode.All, Keywords.All);
            this.regionStrings.Add(RegionCode.Spain, Keywords.Spain);
            this.regionStrings.Add(RegionCode.Sweden, Keywords.Sweden);
            this.regionStrings.Add(RegionCode.UK, Keywords.UK);
            this.regionStrings.Add(RegionCode.UserDefined, Keywords.UserDefined);
            this.regionStrings.Add(RegionCode.US, Keywords.US);
            this.regionStrings.Add(RegionCode.Europe, Keywords.Europe);
            this.regionStrings.Add(RegionCode.NorthAmerica, Keywords.NorthAmerica);
            this.regionStrings.Add(RegionCode.China, Keywords.China);
        }

        /// <summary>
        /// Runs on OK's Click, before the button's OK dialog result closes the form, so
        /// ProtocolList is filled by the time the caller sees the result.
        /// </summary>
        private void onOkClick(object sender, EventArgs e)
        {
            foreach (ListViewItem protocol in protocolListView.Items)
            {
                if (protocol.Checked == false)
                {
                    // It was hidden.
                    this.protocolList.Add(protocol.Text);
                }
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; the controls are disposed by the base
			// form.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowHideProtocolsDialog));
            this.protocolListView = new System.Windows.Forms.ListView();
            this.protocolNameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.cancelButton = new Button();
            this.okButton = new Button();
            this.SuspendLayout();
            // 
            // protocolListView
            // 
            this.protocolListView.CheckBoxes = true;
            this.protocolListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.protocolNameColumnHeader});
            this.protocolListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            resources.ApplyResources(this.protocolListView, "protocolListView");
            this.protocolListView.Name = "protocolListView";
            this.protocolListView.UseCompatibleStateImageBehavior = false;
            this.protocolListView.View = System.Windows.Forms.View.Details;
            // 
            // protocolNameColumnHeader
            // 
            resources.ApplyResources(this.protocolNameColumnHeader, "protocolNameColumnHeader");
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.Click += new System.EventHandler(this.onOkClick);
            // 
            // ShowHideProtocolsDialog
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.protocolListView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShowHideProtocolsDialog";
            this.ResumeLayout(false);

		}
		#endregion
	}
}
