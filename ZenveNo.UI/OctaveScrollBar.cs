namespace ZenveNo.UI
{
    using System.Windows.Forms;
    using ZALNERO.HIT.HITCommon;

    /// <summary>
    /// A setup scroll bar over the indices of the octave frequency list: Value is an index, moved
    /// in steps of OctaveStep and kept between MinAllowedValue and MaxAllowedValue. The label, when
    /// set and TextVisible, shows the frequency of the index.
    /// </summary>
    public class OctaveScrollBar : SetupScrollBar
    {
        private OctaveFrequencyList.OctaveStep octaveStep = OctaveFrequencyList.OctaveStep.Octave1;

        public event ScrollEventHandler PositionChanged;

        public Label Label { get; set; }

        public bool TextVisible { get; set; }

        public int MinAllowedValue { get; set; }

        public int MaxAllowedValue { get; set; }

        public int StartIndex { get; set; }

        public int StopIndex { get; set; }

        public int StartFrequency { get; set; }

        public int StopFrequency { get; set; }

        public OctaveFrequencyList.OctaveStep OctaveStep
        {
            get { return octaveStep; }
            set { octaveStep = value; }
        }

        public OctaveFrequencyList.OctaveStep GetStepSizeForCurrentIndex()
        {
            return octaveStep;
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            if (se.NewValue > MaxAllowedValue)
            {
                se.NewValue = MaxAllowedValue;
            }
            if (se.NewValue < MinAllowedValue)
            {
                se.NewValue = MinAllowedValue;
            }
            base.OnScroll(se);
            if (Label != null && TextVisible)
            {
                Label.Text = OctaveFrequencyList.GetFrequency(se.NewValue) + " Hz";
            }
            ScrollEventHandler handler = PositionChanged;
            if (handler != null)
            {
                handler(this, se);
            }
        }
    }
}
