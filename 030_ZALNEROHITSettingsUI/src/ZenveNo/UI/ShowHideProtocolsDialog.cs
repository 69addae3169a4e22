/*
 * Shows protocols grouped by region in a checkbox list and, when OK is clicked, collects the names
 * the user left unchecked. The grouped constructor builds one ListView group per region, titled
 * from the region table the default constructor fills. It adds one item per protocol carrying its
 * checked state. The caller reads ProtocolList after the dialog closes; Cancel leaves it empty.
 */
using ZenveNo.GeneralSuiteAndModuleInterface;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZenveNo.UI {

    /// <summary>
    /// Summary description for ShowHideProtocolsDialog.
    /// </summary>
   
    public class ShowHideProtocolsDialog : GradientForm
    {
        /// <summary>
        /// Maps each region to its display title. A region passed in that is missing here makes the
        /// grouped constructor throw KeyNotFoundException.
        /// </summary>
        private System.Collections.Generic.Dictionary<RegionCode, string> _categoryList;
        private List<string> _protocolList;

        #region members

        /// <summary>
        /// Returns the live list rather than a copy; only the OK click fills it.
        /// </summary>
        public List<string> ProtocolList
        {
            get { return _protocolList; }
        }
        #endregion members

        /// <summary>
        /// Standard constructor.
        /// </summary>
        public ShowHideProtocolsDialog()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // 11 is only the initial capacity; the dictionary grows to hold the thirteen entries
            // FillCategoryList adds.
            _categoryList = new Dictionary<RegionCode, string>(11);
            _protocolList = new List<string>();

            // Runs after the fields exist, so the grouped constructor, which chains to this one,
            // can look up group titles.
            FillCategoryList();
        }

        /// <summary>
        /// Constructor that takes a SortedList containing a grouped list of protocols and the checked state.
        /// </summary>
        /// <param name="groupedProtocolList">The list of protocols to display in the list box.</param>
        public ShowHideProtocolsDialog(System.Collections.Generic.SortedList<RegionCode, System.Collections.Generic.SortedList<string, bool>> groupedProtocolList)
            : this()
        {
            ListViewGroup lvg;
            ListViewItem lvi;
            // Groups appear in the SortedList order of region keys, and items appear in name order
            // within each group.
            foreach (KeyValuePair<RegionCode, SortedList<string, bool>> kvp in groupedProtocolList)
            {
                lvg = new ListViewGroup(_categoryList[kvp.Key]);
                protocolListView.Groups.Add(lvg);
                foreach (KeyValuePair<string, bool> p in kvp.Value)
                {
                    lvi = new ListViewItem(p.Key, lvg);
                    lvi.Checked = p.Value;
                    protocolListView.Items.Add(lvi);
                }
            }
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so each region may appear only once here.
        /// </summary>
        private void FillCategoryList()
        {
            _categoryList.Add(RegionCode.AU, Common.UI.Properties.Keywords.AU);
            _categoryList.Add(RegionCode.DK, Common.UI.Properties.Keywords.DK);
            _categoryList.Add(RegionCode.France, Common.UI.Properties.Keywords.France);
            _categoryList.Add(RegionCode.Germany, Common.UI.Properties.Keywords.Germany);
            _categoryList.Add(RegionCode.GlobalScope, Common.UI.Properties.Keywords.All);
            _categoryList.Add(RegionCode.Spain, Common.UI.Properties.Keywords.Spain);
            _categoryList.Add(RegionCode.Sweden, Common.UI.Properties.Keywords.Sweden);
            _categoryList.Add(RegionCode.UK, Common.UI.Properties.Keywords.UK);
           _categoryList.Add(RegionCode.UserDefined, Common.UI.Properties.Keywords.UserDefined);
            _categoryList.Add(RegionCode.US, Common.UI.Properties.Keywords.US);
            _categoryList.Add(RegionCode.Europe, Common.UI.Properties.Keywords.Europe);
            _categoryList.Add(RegionCode.NorthAmerica, Common.UI.Properties.Keywords.NorthAmerica);
            _categoryList.Add(RegionCode.China, Common.UI.Properties.Keywords.China);
        }
        #region events
        private void protectButton_Click(object sender, EventArgs e)
        {
            // Collects the text of every unchecked item in ListView order; checked items mean
            // shown and are skipped.
            foreach (ListViewItem lv in this.protocolListView.Items)
            {
                if (!lv.Checked)
                {
                    _protocolList.Add(lv.Text);
                }
            }
        }
        #endregion events

        #region internal & private methods
        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // Releases the designer component container before the base form disposes its own
            // resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListView protocolListView;
        private Button cancelButton;
        private Button okButton;
        private System.Windows.Forms.ColumnHeader protocolHeader;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowHideProtocolsDialog));
            this.protocolListView = new System.Windows.Forms.ListView();
            this.protocolHeader = new System.Windows.Forms.ColumnHeader();
            this.cancelButton = new Button();
            this.okButton = new Button();
            this.SuspendLayout();
            // 
            // protocolListView
            // 
            this.protocolListView.CheckBoxes = true;
            this.protocolListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.protocolHeader});
            this.protocolListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            resources.ApplyResources(this.protocolListView, "protocolListView");
            this.protocolListView.Name = "protocolListView";
            this.protocolListView.UseCompatibleStateImageBehavior = false;
            this.protocolListView.View = System.Windows.Forms.View.Details;
            // 
            // protocolHeader
            // 
            resources.ApplyResources(this.protocolHeader, "protocolHeader");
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
            this.okButton.Click += new System.EventHandler(this.protectButton_Click);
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
        #endregion Windows Form Designer generated code
        #endregion internal & private methods
    }
}
