using System.Drawing;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.PrintWizard;
using ZALNERO.Imp.ImpTestData;
using ZALNERO.Titan.Suite.Impedance.ImpTestUIPrint.ReflexTable;

namespace ZALNERO.Titan.Suite.Impedance.ImpTestUIPrint
{
    /// <summary>
    /// Base of the printed reflex results: the ear(s) shown, the probe tone and pressure of the
    /// test for the title, and printing into the page area the print wizard gives.
    /// </summary>
    public abstract class PrintReflexControl : PrintElementBase, IPrintable
    {
        private int pressureLevel;
        private int probeToneFrequency;

        /// <summary>
        /// The ear whose results are shown; Both shows the left then the right ear.
        /// </summary>
        public EarSide EarSide { get; set; }

        /// <summary>
        /// Prints the control into control.PrintBounds. In design mode, or before any data is
        /// set, only the element's name is shown.
        /// </summary>
        public new void Print(Graphics content, IControl control, bool designMode)
        {
            RectangleF bounds = control.PrintBounds;
            this.Size = Size.Round(bounds.Size);

            // The reflex table is the one reflex print control of this module.
            var table = this as PrintReflexTableControl;
            if (designMode || table == null || table.TableRowData == null)
            {
                base.Print(content, control, designMode);
                return;
            }
            table.DrawTable(content, Point.Round(bounds.Location));
        }

        /// <summary>
        /// Keeps the pressure and probe tone of the test for the title.
        /// </summary>
        protected void SetPressureLevel(ReflexTestData testData)
        {
            this.pressureLevel = testData.Pressure;
            this.probeToneFrequency = testData.ProbeToneFrequency;
        }

        protected int GetPressureLevel()
        {
            return this.pressureLevel;
        }

        protected int GetFreqProbeToneFrequency()
        {
            return this.probeToneFrequency;
        }

        /// <summary>
        /// The title line printed above the results.
        /// </summary>
        protected abstract string GetReflexControlTitle();
    }
}
