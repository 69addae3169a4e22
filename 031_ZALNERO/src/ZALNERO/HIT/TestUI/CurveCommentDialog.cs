using ZenveNo.UI;
using ZALNERO.HIT.TestData;
using System;

namespace ZALNERO.HIT.TestUI
{
    /// <summary>
    /// Implementiert einen Dialog zum Anzeigen und Editieren von Kurvenkommentaren
    /// </summary>
    public partial class CurveCommentDialog : GradientForm
    {
        /// <summary>
        /// Storage fuer den Kommentar
        /// </summary>
        TestData.TestData Data = null;

        /// <summary>
        /// Erstellt und inizialisiert den Kurvenkommentardialog
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CurveCommentDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Erstellt und inizialisiert den Kurvenkommentardialog
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CurveCommentDialog(TestData.TestData data)
            : this()
        {
            // The constructor chain runs InitializeComponent first, so CommentTextBox exists
            // before it is filled here.
            Data = data;

            // With no data the text box stays empty and OK closes without storing anything.
            if (Data == null) { return; }
            CommentTextBox.Text = data.CurveComment;
        }

        /// <summary>
        /// Uebertraegt den neuen Kommentar
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage",
            "CA1801:ReviewUnusedParameters", MessageId = "sender"),
        System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage",
            "CA1801:ReviewUnusedParameters", MessageId = "e")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OkButton_Click(object sender, EventArgs e)
        {
            // Without data nothing is stored and the dialog closes with Cancel.
            if (Data == null) { DialogResult = System.Windows.Forms.DialogResult.Cancel; return; }
            Data.CurveComment = CommentTextBox.Text;
            // Setting DialogResult closes a modally shown dialog and reports OK; the comment is
            // written before that, so the caller sees the new text.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Raeumt ggf. verwendete Ressourcen auf
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed",
                                                         Justification = "Field is disposed in base class")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when disposing; base.Dispose must always run
            // last.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
