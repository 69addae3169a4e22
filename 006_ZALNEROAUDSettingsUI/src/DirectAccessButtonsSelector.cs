/*
 * A WinForms user control shows four round buttons, each holding one test type as a direct-access
 * slot. Clicking a button records that slot and opens a context menu listing every test type.
 * Picking a menu item writes that type into the recorded slot, redraws the buttons and raises
 * dataChangedEvent. SetData and GetData exchange the four-slot array with the host form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZALNERO.AUD.AUDCommon.Enums;
using ZenveNo.UI;

namespace ZALNERO.AUD.SettingsUI
{
    /// <summary>
    /// Class for selecting direct acces buttons
    /// </summary>
    public class DirectAccessButtonsSelector : UserControl
    {
        public event dataChangedDelegate dataChangedEvent;

        #region Private Members

        /// <summary>
        /// Delegate
        /// </summary>
        public delegate void dataChangedDelegate();

        /// <summary>
        /// Slot array, indexed in step with buttons; every loop assumes exactly four entries.
        /// </summary>
        private TestTypesForSettings[] directAccessButtonTests;

        private RoundButton[] buttons;
        /// <summary>
        /// Slot index taken from the last clicked button's Tag; the menu handler reads it
        /// afterwards.
        /// </summary>
        private int selectedButton;

        private System.ComponentModel.IContainer components;
        protected RoundButton roundButton0;
        protected RoundButton roundButton1;
        protected RoundButton roundButton2;
        protected RoundButton roundButton3;
        private ContextMenuStrip AddSubModuleToolStripMenu;

        #endregion

        public DirectAccessButtonsSelector()
        {
            directAccessButtonTests = new TestTypesForSettings[4];
            buttons = new RoundButton[4];
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            InitializeComponent();
           
            buttons[0] = roundButton0;
            buttons[1] = roundButton1;
            buttons[2] = roundButton2;
            buttons[3] = roundButton3;

            roundButton0.Click += new EventHandler(roundButton_Click);
            roundButton1.Click += new EventHandler(roundButton_Click);
            roundButton2.Click += new EventHandler(roundButton_Click);
            roundButton3.Click += new EventHandler(roundButton_Click);

            //Add all tests to tool strip
            AddSubModuleToolStripMenu.Items.Clear();
            // Each menu item carries its enum value in Tag, so one shared click handler can tell
            // which test was picked.
            foreach (TestTypesForSettings allTestType in Enum.GetValues(typeof(TestTypesForSettings)))
            {
                ToolStripItem dRootItem = AddSubModuleToolStripMenu.Items.Add(allTestType.GetText());
                dRootItem.Tag = allTestType;
                dRootItem.Image = allTestType.GetSmallImage();
                dRootItem.Click += new EventHandler(menteProjeType_Click);
            }
        }   
        
        #region publicMethod
        /// <summary>
        /// The array is stored by reference and not copied, so later menu picks also change the
        /// caller's array; a null or shorter array throws in RefreshButtons.
        /// </summary>
        public void SetData(TestTypesForSettings[] T)
        {
            directAccessButtonTests = T;
            RefreshButtons();
        }

        public TestTypesForSettings[] GetData()
        {
            return directAccessButtonTests;
        }
        #endregion
        #region Eventhandler
        void roundButton_Click(object sender, EventArgs e)
        {
            // The Tag must convert to 0-3; any other value changes no slot in
            // ChangeSelectedTestType.
            selectedButton = Convert.ToInt32((sender as RoundButton).Tag);

            AddSubModuleToolStripMenu.Show(System.Windows.Forms.Control.MousePosition);       
        }

        void menteProjeType_Click(object sender, EventArgs e)
        {          
            ChangeSelectedTestType((TestTypesForSettings)(sender as ToolStripItem).Tag);

            // Images are refreshed before the event is raised, so listeners see the updated state.
            RefreshButtons();
            if (dataChangedEvent != null)
                dataChangedEvent();          
        }
        #endregion

        #region private Method
        /// <summary>
        /// Keeps each test type in at most one slot by clearing any other slot that already holds
        /// it. Example: slots [A, B, None, C], selectedButton 2, pick A: slot 0 becomes None and
        /// slot 2 becomes A, giving [None, B, A, C].
        /// </summary>
        private void ChangeSelectedTestType(TestTypesForSettings testType)
        {
            for (int i = 0; i < 4; i++)
            {
                if (i != selectedButton && directAccessButtonTests[i] == testType)
                {
                    directAccessButtonTests[i] = TestTypesForSettings.None;
                }
                else if (i == selectedButton)
                {
                    directAccessButtonTests[i] = testType;
                }
            }
        }

        /// <summary>
        /// Each button image comes from its slot's test type through GetImage(false).
        /// </summary>
        private void RefreshButtons()
        {
            for (int i = 0; i < 4; i++)
            {
                buttons[i].Image = directAccessButtonTests[i].GetImage(false);             
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DirectAccessButtonsSelector));
            this.roundButton0 = new RoundButton();
            this.roundButton1 = new RoundButton();
            this.roundButton2 = new RoundButton();
            this.roundButton3 = new RoundButton();
            this.AddSubModuleToolStripMenu = new ContextMenuStrip(this.components);
            this.SuspendLayout();
            // 
            // roundButton0
            // 
            this.roundButton0.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.roundButton0.Checked = false;
            this.roundButton0.Image = (Image)resources.GetObject(StringTable.ResourceStrings.aQFIXiSpJ7(5454));
            this.roundButton0.ImageTransparentColor = Color.Empty;
            this.roundButton0.ImeMode = ImeMode.NoControl;
            this.roundButton0.Location = new Point(45, 4);
            this.roundButton0.MinimumSize = new Size(0, 0);
            this.roundButton0.Name = StringTable.ResourceStrings.aQFIXiSpJ7(5494);
            this.roundButton0.Size = new Size(40, 40);
            this.roundButton0.TabIndex = 3;
            this.roundButton0.Tag = StringTable.ResourceStrings.aQFIXiSpJ7(5522);
            this.roundButton0.UseVisualStyleBackColor = true;
            // 
            // roundButton1
            // 
            this.roundButton1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.roundButton1.Checked = false;
            this.roundButton1.Image = (Image)resources.GetObject(StringTable.ResourceStrings.aQFIXiSpJ7(5528));
            this.roundButton1.ImageTransparentColor = Color.Empty;
            this.roundButton1.ImeMode = ImeMode.NoControl;
            this.roundButton1.Location = new Point(95, 4);
            this.roundButton1.MinimumSize = new Size(0, 0);
            this.roundButton1.Name = StringTable.ResourceStrings.aQFIXiSpJ7(5568);
            this.roundButton1.Size = new Size(40, 40);
            this.roundButton1.TabIndex = 4;
            this.roundButton1.Tag = StringTable.ResourceStrings.aQFIXiSpJ7(5596);
            this.roundButton1.UseVisualStyleBackColor = true;
            // 
            // roundButton2
            // 
            this.roundButton2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.roundButton2.Checked = false;
            this.roundButton2.Image = (Image)resources.GetObject(StringTable.ResourceStrings.aQFIXiSpJ7(5602));
            this.roundButton2.ImageTransparentColor = Color.Empty;
            this.roundButton2.ImeMode = ImeMode.NoControl;
            this.roundButton2.Location = new Point(145, 4);
            this.roundButton2.MinimumSize = new Size(0, 0);
            this.roundButton2.Name = StringTable.ResourceStrings.aQFIXiSpJ7(5642);
            this.roundButton2.Size = new Size(40, 40);
            this.roundButton2.TabIndex = 5;
            this.roundButton2.Tag = StringTable.ResourceStrings.aQFIXiSpJ7(5670);
            this.roundButton2.UseVisualStyleBackColor = true;
            // 
            // roundButton3
            // 
            this.roundButton3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.roundButton3.Checked = false;
            this.roundButton3.Image = (Image)resources.GetObject(StringTable.ResourceStrings.aQFIXiSpJ7(5676));
            this.roundButton3.ImageTransparentColor = Color.Empty;
            this.roundButton3.ImeMode = ImeMode.NoControl;
            this.roundButton3.Location = new Point(195, 4);
            this.roundButton3.MinimumSize = new Size(0, 0);
            this.roundButton3.Name = StringTable.ResourceStrings.aQFIXiSpJ7(5716);
            this.roundButton3.Size = new Size(40, 40);
            this.roundButton3.TabIndex = 6;
            this.roundButton3.Tag = StringTable.ResourceStrings.aQFIXiSpJ7(5744);
            this.roundButton3.UseVisualStyleBackColor = true;
            // 
            // AddSubModuleToolStripMenu
            // 
            this.AddSubModuleToolStripMenu.Name = StringTable.ResourceStrings.aQFIXiSpJ7(5750);
            this.AddSubModuleToolStripMenu.Size = new Size(153, 26);
            // 
            // DirectAccessButtonsSelector
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.roundButton3);
            this.Controls.Add(this.roundButton2);
            this.Controls.Add(this.roundButton1);
            this.Controls.Add(this.roundButton0);
            this.Font = new Font(StringTable.ResourceStrings.aQFIXiSpJ7(5788), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = StringTable.ResourceStrings.aQFIXiSpJ7(5804);
            this.Size = new Size(282, 51);
            this.ResumeLayout(false);
        }
    }
}
