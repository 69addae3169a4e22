/*
 * Builds a settings panel for the QuickSIN test on top of the general speech setup panel. It hides
 * most of that panel's groups and tabs and adds one text-and-colour editing control. The
 * constructor loads that control's header text, four row texts, their colours and the column-4
 * visibility flag from a QuickSinSetup. The public properties read these values back from the
 * control. Any edit in the control is passed on through SettingsChanged.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using ZALNERO.AUD.SettingsData;
using ZALNERO.AUD.AUDUIControls;

namespace ZALNERO.AUD.SettingsUI
{
    public class QuickSinCommonSetup : SpeechCommonSetup
    {
        /// <summary>
        /// Holds the editor for the header text, the four row texts, their colours and the column-4
        /// visibility. It is created in InitializeComponent, so it is null until that method has
        /// run.
        /// </summary>
        QuickSINTextEditUserControl quickSINTextEditUserControl1;

        /// <summary>
        /// Возвращает текст выводимой над липовой таблицей надписи
        /// </summary>
        public string TextTop
        {
            // Like every getter below, this reads the current value from the editing control, not
            // from the QuickSinSetup given to the constructor, so it reflects edits the user has
            // made since loading.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return quickSINTextEditUserControl1.TextTop; }
        }

        /// <summary>
        /// Возвращает текст 1 строки липовой таблицы
        /// </summary>
        public string Text1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return quickSINTextEditUserControl1.Text1; }
        }

        /// <summary>
        /// Возвращает текст 2 строки липовой таблицы
        /// </summary>
        public string Text2
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return quickSINTextEditUserControl1.Text2; }
        }

        /// <summary>
        /// Возвращает текст 3 строки липовой таблицы
        /// </summary>
        public string Text3
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return quickSINTextEditUserControl1.Text3; }
        }

        /// <summary>
        /// Возвращает текст 4 строки липовой таблицы
        /// </summary>
        public string Text4
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return quickSINTextEditUserControl1.Text4; }
        }

        /// <summary>
        /// Возвращает цвет заголовка липовой таблицы
        /// </summary>
        public System.Drawing.Color ColorTop
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return quickSINTextEditUserControl1.ColorTop; }
        }

        /// <summary>
        /// Возвращает цвет шрифта 1 строки липовой таблицы
        /// </summary>
        public System.Drawing.Color Color1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return quickSINTextEditUserControl1.Color1; }
        }

        /// <summary>
        /// Возвращает цвет шрифта вторуй строки липовой таблицы
        /// </summary>
        public System.Drawing.Color Color2
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return quickSINTextEditUserControl1.Color2; }
        }

        /// <summary>
        /// Возвращает цвет шрифта 3 строки липовой таблицы
        /// </summary>
        public System.Drawing.Color Color3
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return quickSINTextEditUserControl1.Color3; }
        }

        /// <summary>
        /// Возвращает цвет столбца 4 строки липовой таблицы
        /// </summary>
        public System.Drawing.Color Color4
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return quickSINTextEditUserControl1.Color4; }
        }

        /// <summary>
        /// Возвращает значения о показе или скрытии 4 столбца липовой таблицы.
        /// </summary>
        public bool IsShowen
        {
            // Reports the control's column-4 visibility flag, which the constructor loads from
            // QuickSinSetup.QuickSINShowCol4 rather than from a property of the same name.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return quickSINTextEditUserControl1.IsShowen; }
           
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public QuickSinCommonSetup(QuickSinSetup quicksinsetupdata)
            : base(quicksinsetupdata)
        {
            // Must run before any of the lines below, because it creates
            // quickSINTextEditUserControl1, which they use.
            InitializeComponent();

            // Removing these three pages from tabControl takes them off the panel, so only the
            // remaining pages, including the general page, are shown.
            tabControl.Controls.Remove(tabPageOther);
            tabControl.Controls.Remove(tabPageLinkStimulusTypes);
            tabControl.Controls.Remove(tabPageNormCurve);
            groupBoxChannel1.Visible = false;
            groupBoxChannel2.Visible = false;
            groupBoxPresentationCh1.Visible = false;
            groupBoxPresentationCh2.Visible = false;
            groupBoxGraphMode.Visible = false;
            groupBoxRepresentation.Visible = false;
            groupBoxInputLevels.Visible = false;
            checkBoxShowSRT.Visible = false;
            groupBoxTableMode.Visible = false;
            groupBoxMeasurementType.Visible = false;
            // Moves the monitor group to the top-left corner, which the hidden groups no longer
            // take up.
            groupBoxMonitor.Location = new Point(3, 6);
            // Puts the editor 6 pixels below the monitor group. For example, if the group's height
            // is 100, it spans y 6 to 106 and the editor starts at 12 + 100 = 112.
            this.quickSINTextEditUserControl1.Location = new Point(3, 12 + this.groupBoxMonitor.Height);
            // Connects the editor's change notification to the base class, so edits made in the
            // editor are reported as setting changes.
            quickSINTextEditUserControl1.ChangeEvent += new QuickSINTextEditUserControl.ChangeDelegate(quickSINTextEditUserControl1_ChangeEvent);
            quickSINTextEditUserControl1.IsShowen = quicksinsetupdata.QuickSINShowCol4;
            quickSINTextEditUserControl1.TextTop = quicksinsetupdata.TextTop;
            quickSINTextEditUserControl1.Text1 = quicksinsetupdata.Text1;
            quickSINTextEditUserControl1.Text2 = quicksinsetupdata.Text2;
            quickSINTextEditUserControl1.Text3 = quicksinsetupdata.Text3;
            quickSINTextEditUserControl1.Text4 = quicksinsetupdata.Text4;
            quickSINTextEditUserControl1.ColorTop = quicksinsetupdata.ColorTop;
            quickSINTextEditUserControl1.Color1 = quicksinsetupdata.Color1;
            quickSINTextEditUserControl1.Color2 = quicksinsetupdata.Color2;
            quickSINTextEditUserControl1.Color3 = quicksinsetupdata.Color3;
            quickSINTextEditUserControl1.Color4 = quicksinsetupdata.Color4;
        }

        /// <summary>
        /// Forwards every change the editor reports to SettingsChanged in the base class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void quickSINTextEditUserControl1_ChangeEvent()
        {
            SettingsChanged();
        }

        /// <summary>
        /// Suspends layout on the base panel's controls, applies localized resources, adds the
        /// editor to the general tab, and then resumes layout. Each SetChildIndex(…, 0) call moves
        /// its control to the front, so the last one called, groupBoxMeasurementType, ends up at
        /// index 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuickSinCommonSetup));
            this.quickSINTextEditUserControl1 = new ZALNERO.AUD.SettingsUI.QuickSINTextEditUserControl();
            this.groupBoxPresentationCh1.SuspendLayout();
            this.groupBoxPresentationCh2.SuspendLayout();
            this.groupBoxMonitor.SuspendLayout();
            this.groupBoxGraphMode.SuspendLayout();
            this.groupBoxRepresentation.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBoxInputLevels.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.tabPageLinkStimulusTypes.SuspendLayout();
            this.groupBoxTableMode.SuspendLayout();
            this.tabPageOther.SuspendLayout();
            this.groupBoxControls.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBoxChannel1.SuspendLayout();
            this.groupBoxChannel2.SuspendLayout();
            this.tabPageNormCurve.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxPhoneSingle.SuspendLayout();
            this.groupBoxPhoneMulti.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBoxFFSingle.SuspendLayout();
            this.groupBoxFFMulti.SuspendLayout();
            this.groupBoxMeasurementType.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this.groupBoxPresentationCh1, "groupBoxPresentationCh1");
            resources.ApplyResources(this.groupBoxPresentationCh2, "groupBoxPresentationCh2");
            resources.ApplyResources(this.groupBoxMonitor, "groupBoxMonitor");
            resources.ApplyResources(this.groupBoxGraphMode, "groupBoxGraphMode");
            resources.ApplyResources(this.groupBoxRepresentation, "groupBoxRepresentation");
            resources.ApplyResources(this.groupBoxInputLevels, "groupBoxInputLevels");
            this.tabPageGeneral.Controls.Add(this.quickSINTextEditUserControl1);
            this.tabPageGeneral.Controls.SetChildIndex(this.quickSINTextEditUserControl1, 0);
            this.tabPageGeneral.Controls.SetChildIndex(this.groupBoxGraphMode, 0);
            this.tabPageGeneral.Controls.SetChildIndex(this.groupBoxPresentationCh2, 0);
            this.tabPageGeneral.Controls.SetChildIndex(this.groupBoxInputLevels, 0);
            this.tabPageGeneral.Controls.SetChildIndex(this.groupBoxMonitor, 0);
            this.tabPageGeneral.Controls.SetChildIndex(this.groupBoxRepresentation, 0);
            this.tabPageGeneral.Controls.SetChildIndex(this.groupBoxPresentationCh1, 0);
            this.tabPageGeneral.Controls.SetChildIndex(this.groupBoxTableMode, 0);
            this.tabPageGeneral.Controls.SetChildIndex(this.groupBoxChannel1, 0);
            this.tabPageGeneral.Controls.SetChildIndex(this.groupBoxChannel2, 0);
            this.tabPageGeneral.Controls.SetChildIndex(this.groupBoxMeasurementType, 0);
            resources.ApplyResources(this.groupBoxTableMode, "groupBoxTableMode");
            resources.ApplyResources(this.groupBoxChannel1, "groupBoxChannel1");
            resources.ApplyResources(this.groupBoxChannel2, "groupBoxChannel2");
            resources.ApplyResources(this.groupBoxMeasurementType, "groupBoxMeasurementType");
            // 
            // quickSINTextEditUserControl1
            // 
            this.quickSINTextEditUserControl1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.quickSINTextEditUserControl1, "quickSINTextEditUserControl1");
            this.quickSINTextEditUserControl1.Name = "quickSINTextEditUserControl1";
            resources.ApplyResources(this, "$this");
            this.Name = "QuickSinCommonSetup";
            this.groupBoxPresentationCh1.ResumeLayout(false);
            this.groupBoxPresentationCh2.ResumeLayout(false);
            this.groupBoxPresentationCh2.PerformLayout();
            this.groupBoxMonitor.ResumeLayout(false);
            this.groupBoxGraphMode.ResumeLayout(false);
            this.groupBoxGraphMode.PerformLayout();
            this.groupBoxRepresentation.ResumeLayout(false);
            this.groupBoxRepresentation.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBoxInputLevels.ResumeLayout(false);
            this.groupBoxInputLevels.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.tabPageLinkStimulusTypes.ResumeLayout(false);
            this.tabPageLinkStimulusTypes.PerformLayout();
            this.groupBoxTableMode.ResumeLayout(false);
            this.tabPageOther.ResumeLayout(false);
            this.groupBoxControls.ResumeLayout(false);
            this.groupBoxControls.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.groupBoxChannel1.ResumeLayout(false);
            this.groupBoxChannel1.PerformLayout();
            this.groupBoxChannel2.ResumeLayout(false);
            this.groupBoxChannel2.PerformLayout();
            this.tabPageNormCurve.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBoxPhoneSingle.ResumeLayout(false);
            this.groupBoxPhoneSingle.PerformLayout();
            this.groupBoxPhoneMulti.ResumeLayout(false);
            this.groupBoxPhoneMulti.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBoxFFSingle.ResumeLayout(false);
            this.groupBoxFFSingle.PerformLayout();
            this.groupBoxFFMulti.ResumeLayout(false);
            this.groupBoxFFMulti.PerformLayout();
            this.groupBoxMeasurementType.ResumeLayout(false);
            this.groupBoxMeasurementType.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
