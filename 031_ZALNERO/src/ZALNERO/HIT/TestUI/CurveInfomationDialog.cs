using System.Windows.Forms;
using ZenveNo.UI;
using ZALNERO.HIT.HITCommon;
using ZALNERO.HIT.MainLogic;

namespace ZALNERO.HIT.TestUI
{
    /// <summary>
    /// Klasse um einen Dialog zum Aendern der Kurveninformationen
    /// einzublenden
    /// </summary>
    public partial class CurveInfomationDialog : GradientForm
    {
        /// <summary>
        /// Storage fuer den Kurveninformation-Tabelle
        /// </summary>
        ListCurveInformation listcurveinformation = null;


        /// <summary>
        /// Erstellt nicht die Kurveninformation-Tabelle
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CurveInfomationDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Erstellt und inizialisiert den Dialog zum Aendern der Kurveninfomationen
        /// </summary>
        /// <param name="curveupdateinterface">Interface zur Anzeige(change)</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CurveInfomationDialog(ICurveUpdates curveupdateinterface)
            : this()
        {
            // Only this constructor creates the list; after the parameterless constructor the
            // field stays null, and AdditionalLogic and SetTestType then throw
            // NullReferenceException.
            listcurveinformation = new ListCurveInformation(curveupdateinterface);

            // Fill docking lets the list take the whole client area of the tool window, as the
            // dialog has no other controls.
            listcurveinformation.Dock = DockStyle.Fill;
            this.Controls.Add(listcurveinformation);
        }

        /// <summary>
        /// Setzt die Zusatzlogik
        /// </summary>
        public TestLogic AdditionalLogic
        {
            // The property is write-only and passes the logic straight to the list, so it must be
            // set after construction with an ICurveUpdates.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { listcurveinformation.AdditionalLogic = value; }
        }

        /// <summary>
        /// setzt den Testtyp fuer den die Kurveninformationen angezeigt bzw. zu bearbeiten sind
        /// </summary>
        /// <param name="type">der Testtyp</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetTestType(HITTestTypes type)
        {
            // The type is only forwarded; what is shown for it is decided by the list when
            // TestType is set.
            listcurveinformation.TestType = type;
        }

        /// <summary>
        /// Raeumt ggf. verwendete Ressourcen auf
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed",
                                                         Justification = "Field is disposed in base class"),
        System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1061:DoNotHideBaseClassMethods")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on explicit disposal; base.Dispose always runs
            // afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
