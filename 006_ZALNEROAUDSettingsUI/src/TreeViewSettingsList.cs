using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using ZenveNo.UI;

namespace ZALNERO.AUD.SettingsUI
{
    public delegate void SettingSelectedDelegate(UserControl selectedUserControl);

    /// <summary>
    /// <para lang="en">Tree view listing the settings pages.</para>
    /// <para lang="de">Baumansicht mit den Einstellungsseiten.</para>
    /// </summary>
    public class TreeViewSettingsList : ZenveNo.UI.TreeView
    {
        #region Events
        /// <summary>
        /// <para lang="en">selected event: links a selecting TreeView Entry to its usercontrol</para>
        /// </summary>
        public event SettingSelectedDelegate SettingSelected;
        #endregion Events

        #region Constructors
        /// <summary>
        /// <para lang="en">Initializes a new instance of the <see cref="TreeViewSettingsList" /> class.</para>
        /// <para lang="de">Initialisiert eine neue instanz der <see cref="TreeViewSettingsList" /> klasse.</para>
        /// </summary>
        public TreeViewSettingsList()
        {
            InitializeComponent();
            // Set Tree View Size and Font
            Font = new Font("Segoe UI", 11, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            // Nodes are collapsed only at construction; nodes added later keep the default
            // TreeNode state.
            CollapseAll();
        }
        #endregion

        #region Addmethods
        /// <summary>
        /// <para lang="en">Adds a Header entry to TreeView structure.</para>
        /// </summary>
        /// <param name="headerName">
        /// <para lang="en">Name of the Header</para>
        /// </param>
        /// <param name="settingsUserControl">
        /// <para lang="en">the user control, that opens up when entry was selected</para>
        /// </param>
        /// <returns>
        /// <para lang="en">true when success, false when another node with same name, but other usercontrol was already in list.</para>
        /// </returns>
        public bool AddHeader(string headerName, UserControl settingsUserControl)
        {
            //check if header with that name already exists
            if (Nodes.Count > 0 &&
                ((settingsUserControl == null && Nodes.Find(headerName, false).Length > 0) ||  //usercontrol==null means HEADER doesnt have a usercontrol
                 (settingsUserControl != null && Nodes.Find(settingsUserControl.ToString(), false).Length > 0))) //usercontrol!=null means either CHILD or HEADER
            {
                return false;
            }
            string nodeName = null;
            if (settingsUserControl != null) //if usercontrol has been given use usercontrol name as...
            {
                nodeName = settingsUserControl.ToString();
            }
            else //if usercontrol is null use as header name the headerName
            {
                nodeName = headerName;
            }
            TreeNode newnode = new TreeNode(nodeName);
            newnode.Name = nodeName;
            // A header with a null Tag still appears in the tree, but selecting it raises no
            // SettingSelected.
            newnode.Tag = settingsUserControl;
            Nodes.Add(newnode);
            return true;
        }
        /// <summary>
        /// <para lang="en">Adds a child to last entry in treeview structure.</para>
        /// </summary>
        /// <param name="settingsUserControl">
        /// <para lang="en">new settings UI control to be added</para>
        /// </param>
        /// <returns>
        /// <para lang="en">true when success, false when there was now parent node in list. </para>
        /// </returns>
        public bool AddChild(UserControl settingsUserControl) //first step of initialation is defining header, then only addChild has to be called.
        {
            if (Nodes.Count <= 0)
            {
                return false;
            }
            TreeNode newChild = new TreeNode(settingsUserControl.ToString());
            newChild.NodeFont = new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point, 0);
            newChild.Tag = settingsUserControl;
            Nodes[Nodes.Count - 1].Nodes.Add(newChild);
            return true;
        }
        /// <summary>
        /// <para lang="en">Adds a child to last entry in treeview structure with no linked user control.</para>
        /// </summary>
        /// <param name="name">
        /// <para lang="en">name of the new child</para>
        /// </param>
        /// <returns>
        /// <para lang="en">true when success, false when there was now parent node in list. </para>
        /// </returns>
        public bool AddChild(string name) //first step of initialation is defining header, then addChild has to be called.
        {
            if (Nodes.Count <= 0)
            {
                return false;
            }
            // No Tag is set, so selecting this node raises no SettingSelected.
            TreeNode newChild = new TreeNode(name);
            newChild.NodeFont=new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point, 0);
            Nodes[Nodes.Count - 1].Nodes.Add(newChild);
            return true;
        }
        /// <summary>
        /// <para lang="en">Adds a subchild to last entry in treeview structure.</para>
        /// </summary>
        /// <param name="settingsUserControl">
        /// <para lang="en">new settings UI control to be added</para>
        /// </param>
        /// <returns>
        /// <para lang="en">true when success, false when there was now parent node or child node in list.</para>
        /// </returns>
        public bool AddSubChild(UserControl settingsUserControl) //first step of initialation is headerdefining, then addChild has to be done.
        {
            // Needs both a last header and at least one child under it; the subchild goes under
            // that header's last child.
            if (Nodes.Count <= 0 || Nodes[Nodes.Count - 1].Nodes.Count <= 0)
            {
                return false;
            }
            TreeNode newSubChild = new TreeNode(settingsUserControl.ToString());
            newSubChild.NodeFont = new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point, 0);
            newSubChild.Tag = settingsUserControl;
            TreeNode lastHeader=Nodes[Nodes.Count - 1];
            TreeNode lastChild = lastHeader.Nodes[lastHeader.Nodes.Count - 1];
            lastChild.Nodes.Add(newSubChild);
            return true;            
        }
        /// <summary>
        /// <para lang="en">Adds a child to entry with given name in treeview structure.</para>
        /// </summary>
        /// <param name="HeaderName">
        /// <para lang="en">name of the header to add a child to</para>
        /// </param>
        /// <param name="settingsUserControl">
        /// <para lang="en">settings UI control to add to the child node</para>
        /// </param>
        /// <returns>
        /// <para lang="en">true when success, false when there was now parent node in list.</para>
        /// </returns>
        public bool InsertChild(string HeaderName, UserControl settingsUserControl)
        {
            TreeNode head = null;
            if (Nodes.Count > 0)
            {
                // Find matches the Name key, which AddHeader sets to the header text, so headers
                // added there can be found.
                TreeNode[] found = Nodes.Find(HeaderName, false);
                if (found.Length > 0)
                    head = found[0];
            }
            if (head == null)
                return false;
            
            TreeNode newChild = new TreeNode();
            newChild.Tag = settingsUserControl;
            head.Nodes.Add(newChild);
            return true;
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// <para lang="en">method for handling clicks on node signs.</para>
        /// </summary>
        /// <param name="theSender">
        /// <para lang="en">called from control.</para>
        /// </param>
        /// <param name="theArguments">
        /// <para lang="en">information of the event</para>
        /// </param>
        private void treeView_NodeMouseClick(object theSender, TreeNodeMouseClickEventArgs theArguments)
        {
        }
        /// <summary>
        /// <para lang="en">Method for handling a node was selected.</para>
        /// </summary>
        /// <param name="theSender">
        /// <para lang="en">called from control.</para>
        /// </param>
        /// <param name="theArguments">
        /// <para lang="en">information of the event</para>
        /// </param>
        private void treeView_AfterSelect(object theSender, TreeViewEventArgs theArguments)
        {
            // Nodes without a Tag, such as plain headers and name-only children, are ignored. A
            // Tag that is not a UserControl throws InvalidCastException.
            if (SettingSelected != null && theArguments.Node.Tag != null)
            {
                SettingSelected((UserControl)theArguments.Node.Tag);
            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// <para lang="en">Required method for Designer support.</para>
        /// <para lang="de">Erforderliche Methode für Designer-Unterstützung.</para>
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AfterSelect += new TreeViewEventHandler(this.treeView_AfterSelect);
            this.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.treeView_NodeMouseClick);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
