/*
 * A WPF user control that shows a palette legend: an image strip next to a charting axis. The
 * strip is supplied as an ImageSource through the constructor or SetImageSource. SetLegendBar sets
 * the axis range, tick interval and title.
 */
namespace ZenveNo.PelviLio {
    public partial class ColorLegend : System.Windows.Controls.UserControl {
        public static ColorLegend instance;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ColorLegend() {
            InitializeComponent();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal ColorLegend(System.Windows.Media.ImageSource imageSource) : this() {
            // Chaining to this() runs InitializeComponent first, so legendImage exists before its
            // Source is set.
            legendImage.Source = imageSource;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetImageSource(System.Windows.Media.ImageSource value) {
            legendImage.Source = value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnGridLoaded(object sender, System.Windows.RoutedEventArgs e) {
            // NaN is WPF's automatic size, so once the grid loads the control's height follows its
            // content instead of any fixed value.
            this.Height = double.NaN;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetLegendBar(double maximum, double minimum, double interval, string label) {
            LegendBar.Orientation = System.Windows.Controls.DataVisualization.Charting.AxisOrientation.Y;
            LegendBar.Maximum = new System.Nullable<double>(maximum);
            LegendBar.Minimum = new System.Nullable<double>(minimum);
            LegendBar.Interval = new System.Nullable<double>(interval);
            LegendBar.Title = label;
            // Forces a layout pass right away, so the axis shows the new range and ticks without
            // waiting for the next layout cycle.
            LegendBar.UpdateLayout();
        }
    }
}
