using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZALNERO.HIT.SettingsUI
{
    /// <summary>
    /// One row of the limit editor: the frequency with its lower and upper limit (dB) and a clear
    /// button for each. A changed or updated limit raises LowLimitChange/HighLimitChange, a cleared
    /// one LowLimitClear/HighLimitClear, each with the row's frequency.
    /// </summary>
    public class SettingsFrequencyLowHighLimit : UserControl
    {
        private readonly ZenveNo.UI.Label labelFrequency;
        private readonly NumericUpDown lowLimit;
        private readonly NumericUpDown highLimit;
        private readonly ZenveNo.UI.Button clearLow;
        private readonly ZenveNo.UI.Button clearHigh;

        public event LimitChange LowLimitChange;

        public event LimitChange HighLimitChange;

        public event LimitClear LowLimitClear;

        public event LimitClear HighLimitClear;

        public SettingsFrequencyLowHighLimit(int frequency, double low, double high)
        {
            // The properties keep the values as given while the boxes show them clamped; e.g. 250
            // stays 250 here but shows as 200.
            Frequency = frequency;
            LowerLimit = low;
            HighLimit = high;
            Size = new Size(330, 25);
            labelFrequency = new ZenveNo.UI.Label();
            labelFrequency.Text = frequency + " " + Properties.Resource.textHertz;
            labelFrequency.Location = new Point(0, 3);
            labelFrequency.Size = new Size(70, 20);
            lowLimit = NewLimitBox(low, 75);
            clearLow = NewClearButton(140);
            highLimit = NewLimitBox(high, 185);
            clearHigh = NewClearButton(250);
            // The property is updated before the event, so listeners that read it see the new
            // value.
            lowLimit.ValueChanged += delegate { LowerLimit = (double)lowLimit.Value; Raise(LowLimitChange); };
            highLimit.ValueChanged += delegate { HighLimit = (double)highLimit.Value; Raise(HighLimitChange); };
            clearLow.Click += delegate { ClearLowerLimit(); };
            clearHigh.Click += delegate { ClearHighLimit(); };
            Controls.AddRange(new Control[] { labelFrequency, lowLimit, clearLow, highLimit, clearHigh });
        }

        public int Frequency { get; private set; }

        public double LowerLimit { get; set; }

        public double HighLimit { get; set; }

        /// <summary>
        /// Shows LowerLimit and passes it on to the listeners.
        /// </summary>
        public void UpdateLowLimit()
        {
            // Setting Value raises ValueChanged when the value differs. The handler then copies
            // the clamped value into LowerLimit and raises LowLimitChange, and Raise below raises
            // it again.
            lowLimit.Value = Clamp(LowerLimit);
            Raise(LowLimitChange);
        }

        public void UpdateHighLimit()
        {
            highLimit.Value = Clamp(HighLimit);
            Raise(HighLimitChange);
        }

        public void ClearLowerLimit()
        {
            // Clearing only notifies the listeners; the row's properties and boxes keep their
            // values.
            LimitClear handler = LowLimitClear;
            if (handler != null)
            {
                handler(Frequency);
            }
        }

        public void ClearHighLimit()
        {
            LimitClear handler = HighLimitClear;
            if (handler != null)
            {
                handler(Frequency);
            }
        }

        private void Raise(LimitChange handler)
        {
            if (handler != null)
            {
                handler(Frequency);
            }
        }

        private NumericUpDown NewLimitBox(double value, int x)
        {
            NumericUpDown box = new NumericUpDown();
            // The range is -40 to 200 dB, the same as Clamp. NumericUpDown throws when Value falls
            // outside Minimum..Maximum.
            box.Minimum = -40;
            box.Maximum = 200;
            box.Value = Clamp(value);
            box.Location = new Point(x, 0);
            box.Size = new Size(60, 20);
            return box;
        }

        private ZenveNo.UI.Button NewClearButton(int x)
        {
            ZenveNo.UI.Button button = new ZenveNo.UI.Button();
            button.Text = Properties.Resource.textRemove;
            button.Location = new Point(x, 0);
            button.Size = new Size(40, 22);
            return button;
        }

        private static decimal Clamp(double value)
        {
            // e.g. 250 gives 200 and -55 gives -40. NaN passes through Min and Max, and the
            // decimal cast then throws.
            return (decimal)Math.Max(-40d, Math.Min(200d, value));
        }
    }
}
