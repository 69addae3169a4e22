/*
 * A user control that collects PDF output settings: whether to write the PDF to a folder, which
 * folder, and whether to open it afterwards. Each property reads or writes one child control, and
 * user or code edits to those controls raise PropertyChanged with the matching property name. The
 * change handlers are attached only in Load, so values set right after construction, before the
 * control loads, raise no notification.
 */
using System.Windows.Forms;
using System;
using System.ComponentModel;

using ZenveNo.UI;

namespace ZenveNo.PrintWizard.GeneralPrintElements.UI
{
    /// <summary>
    /// The main user interface for the print to file actions.  Currently only PDF is supported.
    /// </summary>
    public partial class GeneralPrintToFileControl : System.Windows.Forms.UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public GeneralPrintToFileControl()
        {
            InitializeComponent();
            // This replaces the DarkGray background assigned in InitializeComponent, so the
            // parent's background shows behind the group box.
            BackColor = System.Drawing.Color.Transparent;
        }

        #region Event Handlers

        /// <summary>
        /// A new dialog is created on each click, starting from the path currently typed. The
        /// ShowDialog result is ignored. On Cancel, SelectedPath keeps the value seeded from the
        /// text box, so the same text is written back.
        /// </summary>
        private void PDFPrintButton_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog fld = new System.Windows.Forms.FolderBrowserDialog();
            fld.SelectedPath = PDFPrintTextBox.Text;
            fld.ShowDialog();
            PDFPrintTextBox.Text = fld.SelectedPath;
        }

        /// <summary>
        /// The subscriptions happen here rather than in the constructor, so PropertyChanged starts
        /// reporting only once the control has loaded.
        /// </summary>
        private void GeneralPrintToFileControl_Load( object sender, EventArgs e )
        {
            m_chkAutomaticallyOpenPDF.CheckStateChanged += new System.EventHandler( m_chkAutomaticallyOpenPDF_CheckStateChanged );
            PDFExtractChkBox.CheckStateChanged += new System.EventHandler( PDFExtractChkBox_CheckStateChanged );
            PDFPrintTextBox.TextChanged += new System.EventHandler( PDFPrintTextBox_TextChanged );
        }

        #endregion

        #region Exposed Properties

        /// <summary>
        /// Indicated if the PDF should be written to a directory
        /// </summary>
        public bool PDFPrintEnabled
        {
            get { return PDFExtractChkBox.Checked; }
            set { PDFExtractChkBox.Checked = value; }
        }

        public bool OpenPDFAfterCreation
        {
            get { return m_chkAutomaticallyOpenPDF.Checked; }
            set { m_chkAutomaticallyOpenPDF.Checked = value; }
        }

		/// <summary>
        /// The path in which the PDF fill will be written to
        /// </summary>
		public string PDFPrintPath
        {
            get { return PDFPrintTextBox.Text; }
            set { PDFPrintTextBox.Text = value; }
        }

        #endregion

        #region Class specific events

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged( string propertyName )
        {
            // Copying the delegate first means an unsubscribe between the null check and the call
            // cannot invoke null. With no subscribers, nothing happens.
            PropertyChangedEventHandler handler = PropertyChanged;
            if ( handler != null )
            {
                handler( this, new PropertyChangedEventArgs( propertyName ) );
            }
        }

        /// <summary>
        /// Each handler passes the exact public property name, so a listener can read the new value
        /// back through that property.
        /// </summary>
        private void m_chkAutomaticallyOpenPDF_CheckStateChanged( object sender, EventArgs e )
        {
            OnPropertyChanged( "OpenPDFAfterCreation" );
        }

        private void PDFExtractChkBox_CheckStateChanged( object sender, EventArgs e )
        {
            OnPropertyChanged( "PDFPrintEnabled" );
        }

        private void PDFPrintTextBox_TextChanged( object sender, EventArgs e )
        {
            OnPropertyChanged( "PDFPrintPath" );
        }

        #endregion

		/// <summary>
		/// This exposes the group box's paint type so the host can set how the control is drawn.
		/// </summary>
		public ZenveNo.UI.GroupBox.PaintTypes PaintType
		{
			get { return PDFPrintGroupBox.PaintType; }
			set { PDFPrintGroupBox.PaintType = value; }
		}
    }
}//namespace
