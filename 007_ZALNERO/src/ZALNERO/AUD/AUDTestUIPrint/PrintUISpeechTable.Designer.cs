namespace ZALNERO.AUD.AUDTestUIPrint
{
    partial class PrintUISpeechTable
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintUISpeechTable));
            this.speechTableWR1 = new ZALNERO.AUD.AUDTestUIPrint.UI.SpeechTableWR();
            this.speechTableSRT1 = new ZALNERO.AUD.AUDTestUIPrint.UI.SpeechTableSRT();

            this.SuspendLayout();
            // 
            // speechTableWR1
            // 
            this.speechTableWR1.CurrentDisplayMode = ZALNERO.AUD.AUDTestUIPrint.UI.SpeechTableWR.DisplayMode.Normal;
            resources.ApplyResources(this.speechTableWR1, "speechTableWR1");
            this.speechTableWR1.Name = "speechTableWR1";//NOTLOCALIZEDSTRING
            // 
            // speechTableSRT1
            // 
            this.speechTableSRT1.CurrentDisplayMode = ZALNERO.AUD.AUDTestUIPrint.UI.SpeechTableSRT.DisplayMode.Normal;
            resources.ApplyResources(this.speechTableSRT1, "speechTableSRT1");
            this.speechTableSRT1.Name = "speechTableSRT1";//NOTLOCALIZEDSTRING
            // 
            // PrintUISpeechTable
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.speechTableSRT1);
            this.Controls.Add(this.speechTableWR1);
            this.Name = "PrintUISpeechTable";//NOTLOCALIZEDSTRING
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }

        #endregion

        private ZALNERO.AUD.AUDTestUIPrint.UI.SpeechTableWR speechTableWR1;
        private ZALNERO.AUD.AUDTestUIPrint.UI.SpeechTableSRT speechTableSRT1;
    }
}
