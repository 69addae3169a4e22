/*
 * Counts rendered frames through CompositionTarget.Rendering and writes the count to fpsCounter
 * roughly once per second, then starts counting again. The counter and timestamp are static, so
 * they are shared by every instance.
 */
namespace ZenveNo.PelviLio
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    /// <summary>
    /// Interaction logic for FpsDisplay.xaml
    /// </summary>
    public partial class FpsDisplay : UserControl
    {
        static int frameCount = 0;

        #region Methods

        static DateTime lastUpdate;

        public FpsDisplay()
        {
            InitializeComponent();

            lastUpdate = DateTime.Now;
            CompositionTarget.Rendering += OnRendering;
        }

        void OnRendering(object sender, EventArgs e)
        {
            frameCount++;
            // The shown number is the frames counted over an interval just over one second, not a
            // count divided by the elapsed time.
            if (DateTime.Now - lastUpdate > TimeSpan.FromSeconds(1))
            {
                fpsCounter.Text = "FPS: " + frameCount;
                frameCount = 0;
                lastUpdate = DateTime.Now;
            }
        }

        protected override void OnVisualParentChanged(DependencyObject oldParent)
        {
            // Once the control has no visual parent, it leaves the static Rendering event, so the
            // event no longer calls it.
            if (VisualTreeHelper.GetParent(this) == null)
            {
                CompositionTarget.Rendering -= OnRendering;
            }
            base.OnVisualParentChanged(oldParent);
        }

        #endregion //Methods
    }
}
