using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ZenveNo.UI;
using ZALNERO.HIT.DataStructures.Serialized;
using ZALNERO.HIT.MainLogic;
using ZALNERO.HIT.HITCommon;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZALNERO.HIT.TestData;

namespace ZALNERO.HIT.TestUI
{
    public class TestInformations : UserControl
    {
        private TestDataSet mTestDataset;

        private System.ComponentModel.IContainer components = null;
        private ZenveNo.UI.Panel panel1;
        private ZenveNo.UI.TableLayoutPanel tableLayoutPanel1;
        private ZenveNo.UI.Panel panel3;
        private ZenveNo.UI.Panel panel2;
        private ZenveNo.UI.TableLayoutPanel tableLayoutPanel2;
        private ZenveNo.UI.Arc arc1;
        private System.Windows.Forms.TextBox textBox1;
        private ZenveNo.UI.Label label1;
        private ZenveNo.UI.Panel panel4;
        private ZenveNo.UI.TableLayoutPanel tableLayoutPanel3;
        private ListCurveInformation listCurveInformation1;

        // Declaration of event
        internal event delEditFinished TextSubmitted;

        // Contructor
        public TestInformations()
        {            
            // Turn off flicker on redraw (shitty OS quality and .NET 2.0 limitations)
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.UserPaint, true);
            
            // Anything else
            InitializeComponent();
            if (MainLogic.MainLogic.Instance.GeneralSettings.RunAsDualScreen)
            {
                listCurveInformation1.ReleaseAllEvents();
                panel4.Hide();
            }
            label1.Text = HITCommon.Properties.Resource.textCurveComment;

            MainLogic.MainLogic lMainLogic = MainLogic.MainLogic.Instance;
			lMainLogic.SessionLogic.CurrentTestLogicEvent += OnCurrentTestLogicChanged;
			lMainLogic.EarSideChangedEvent += OnEarSideChanged;
			OnCurrentTestLogicChanged(lMainLogic.SessionLogic.CurrentTestLogic);
        }
        
		void OnEarSideChanged(EarSide aEarSide)
		{
			UpdatePanelEnableFlagReferringToTestDataset();
		}

		void OnCurrentTestLogicChanged(TestLogic aTestLogic)
		{
			if (mTestDataset != null)
				mTestDataset.PropertyChanged -= OnPropertyChanged;

			if (aTestLogic == null)
				return;

			mTestDataset = aTestLogic.TestDataSet;
			mTestDataset.PropertyChanged += OnPropertyChanged;

			UpdatePanelEnableFlagReferringToTestDataset();
		}
		
		private void OnPropertyChanged(object aObject, PropertyChangedEventArgs aPropertyChangedEventArgs)
		{
			UpdatePanelEnableFlagReferringToTestDataset();
		}

		private void UpdatePanelEnableFlagReferringToTestDataset()
		{
			if (Parent == null)
				return;

			if (InvokeRequired)
			{
				BeginInvoke((MethodInvoker) delegate { UpdatePanelEnableFlagReferringToTestDataset(); });
			}
			else
			{
				SessionLogic lSessionLogic = MainLogic.MainLogic.Instance.SessionLogic;

				if (lSessionLogic.CurrentTestLogic == null)
					return;

				panel3.Enabled = lSessionLogic.CurrentTestLogic.TestDataSet.HasData(MainLogic.MainLogic.Instance.CurrentEarSide);
			}
		}
        
        // Property CurveUpdatesInterface
        public ICurveUpdates CurveUpdatesInterface
        {
            set
            {
                if(!MainLogic.MainLogic.Instance.GeneralSettings.RunAsDualScreen)
                    this.listCurveInformation1.CurveUpdateInterface = value;
            }
        }

        public void SetTestTypeTolistCurveInformation(HITTestTypes aType)
        {
            listCurveInformation1.TestType = aType;
        }

        #region "Additional Methods"

        // Sets column and row sizes
        internal void PopulateDetails(List<string> Labels, List<string> Values, string Comment)
        {
            // Turn off flicker on redraw
            tableLayoutPanel2.SuspendLayout();
            textBox1.Text = Comment;

            int k = 0;
            string[] txt = new string[Labels.Count * 2];
            for (int i = 0; i < Labels.Count; i++)
            { // Fill combined array
                txt[k++] = Labels[i];
                txt[k++] = Values[i];
            }

            // Reset control and set row and column styles
            int h = 0;
            int l = 0;
            tableLayoutPanel2.Controls.Clear();
           
            tableLayoutPanel2.RowCount = 0;
            tableLayoutPanel2.Margin = Padding.Empty;
            tableLayoutPanel2.Padding = Padding.Empty;
            tableLayoutPanel2.RoundedCorners = true;
            tableLayoutPanel2.BackColor = Color.Transparent;
            foreach (string p in txt)
            {
                ZenveNo.UI.Label l1 = new ZenveNo.UI.Label();
                l1.Text = p + ":";
                l1.Dock = DockStyle.Fill;
                l1.BackColor = Color.White;
                l1.TextAlign = ContentAlignment.MiddleLeft;
                l1.RequiredIndicatorAlign = ContentAlignment.TopRight;
                l1.Margin = new Padding(6, 0, 0, 0);
                l1.Padding = new Padding(0,0,0,0);
                l1.RightToLeft = RightToLeft.Yes;
                l1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                l1.Height = 25;

                if (h==1 || h == txt.Length -1)
                {
                    l1.RoundCorners = h == 1 ? Corners.TopLeft : Corners.BottomLeft;
                    l1.CornerRadius = 5;
                }


                if (Convert.ToInt32(!(h % 2 == 0)) == 0)
                {
                    tableLayoutPanel2.RowCount++;

                    tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.AutoSize));

                    tableLayoutPanel2.Controls.Add(l1, 0, l);
                 
                }
                else
                {
                    l1.TextAlign = ContentAlignment.MiddleLeft;
                    l1.Font = new Font(l1.Font, FontStyle.Bold);
                    tableLayoutPanel2.Controls.Add(l1, 1, l++);
                }
                if (l1.Width <= l1.PreferredSize.Width)
                {
                    l1.Height =  (int)(l1.Height * 1.5);
                }

                h++;
            }

            // Resume all
            tableLayoutPanel2.ResumeLayout();
        }

        // Reset
        internal void ClearInput()
        {
            textBox1.Text = string.Empty;
        }
        #endregion

        // Gets the comment text
        internal string GetInputText()
        {
            return textBox1.Text;
        }

        // Sets the comment text
        internal void SetInputText(string value)
        {
            textBox1.Text = value;
        }

        // Gets the read-only state of the comment
        internal bool GetInputReadOnly()
        {
            return textBox1.ReadOnly;
        }

        // Sets the read-only state of the comment
        internal void SetInputReadOnly(bool value)
        {
            textBox1.ReadOnly = value;
            textBox1.BackColor = Color.White;
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            if (TextSubmitted != null)
                TextSubmitted(textBox1.Text);
        }

        private Object ChangeEnumToString(Type aType, int n)
        {
            return Enum.Parse(aType, Enum.GetNames(aType)[n]);
        }

        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestInformations));
            this.panel1 = new ZenveNo.UI.Panel();
            arc1 = new ZenveNo.UI.Arc();
            this.tableLayoutPanel1 = new ZenveNo.UI.TableLayoutPanel();
            this.panel3 = new ZenveNo.UI.Panel();
            this.label1 = new ZenveNo.UI.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.panel2 = new ZenveNo.UI.Panel();
            tableLayoutPanel2 = new ZenveNo.UI.TableLayoutPanel();
            panel4 = new ZenveNo.UI.Panel();
            listCurveInformation1 = new ZALNERO.HIT.TestUI.ListCurveInformation();
            tableLayoutPanel3 = new ZenveNo.UI.TableLayoutPanel();
            panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            panel4.SuspendLayout();
            this.SuspendLayout();

           
            // 
            // panel1
            // 
            panel1.Controls.Add(arc1);
            panel1.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(panel1, "panel1");
            panel1.Name = "panel1";
            // 
            // arc1
            // 
            arc1.Align = Arc.Alignment.Left;
            arc1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(arc1, "arc1");
            arc1.Name = "arc1";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(panel4, 0, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.textBox1);
            this.panel3.DropShadow = true;
            this.panel3.MaximumSize = new System.Drawing.Size(210, 130);
            this.panel3.MinimumSize = new System.Drawing.Size(200, 130);
            this.panel3.Name = "panel3";
            this.panel3.RoundCorners = Corners.BottomLeft | Corners.BottomRight | Corners.TopLeft | Corners.TopRight;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.FromArgb(64, 0, 0);
            this.label1.Name = "label1";
            this.label1.PaintType = ZenveNo.UI.Label.PaintTypes.Painted;
            this.label1.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.BackColor = System.Drawing.Color.White;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Name = "textBox1";
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(tableLayoutPanel2);
            this.panel2.DropShadow = true;
            this.panel2.MinimumSize = new System.Drawing.Size(200, 50);
            this.panel2.Name = "panel2";
            this.panel2.RoundCorners = ZenveNo.UI.Corners.BottomLeft | ZenveNo.UI.Corners.BottomRight | ZenveNo.UI.Corners.TopLeft | ZenveNo.UI.Corners.TopRight;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(tableLayoutPanel2, "tableLayoutPanel2");
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // panel4
            // 
            resources.ApplyResources(panel4, "panel4");
            panel4.BackColor = System.Drawing.Color.White;
            panel4.Controls.Add(listCurveInformation1);
            panel4.Controls.Add(tableLayoutPanel3);
            panel4.DropShadow = true;
            panel4.MinimumSize = new System.Drawing.Size(200, 120);
            panel4.Name = "panel4";
            panel4.RoundCorners = Corners.BottomLeft | Corners.BottomRight | Corners.TopLeft | Corners.TopRight;
         
            // 
            // listCurveInformation1
            // 
            listCurveInformation1.BackColor = System.Drawing.Color.Transparent;
            listCurveInformation1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            listCurveInformation1.CheckBoxes = true;
            resources.ApplyResources(listCurveInformation1, "listCurveInformation1");
            listCurveInformation1.FullRowSelect = true;
            listCurveInformation1.MultiSelect = false;
            listCurveInformation1.Name = "listCurveInformation1";
            listCurveInformation1.OwnerDraw = false;
            listCurveInformation1.ShowGroups = false;
            listCurveInformation1.TestType = ZALNERO.HIT.HITCommon.HITTestTypes.SRT;
            listCurveInformation1.UseCompatibleStateImageBehavior = false;
            listCurveInformation1.View = System.Windows.Forms.View.SmallIcon;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(tableLayoutPanel3, "tableLayoutPanel3");
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            
            // 
            // TestInformations
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(panel1);
            this.Name = "TestInformations";
            panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
