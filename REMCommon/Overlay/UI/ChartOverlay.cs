using System.Collections.Generic;
using System.Drawing;

using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.MelleFen;

namespace REMCommon.Overlay.UI
{
    /// <summary>
    /// Draws the speech-map marks (phonemes as text, everyday sounds as pictures) on a chart at
    /// their frequency and level; phonemes and pictures are shown or hidden apart.
    /// </summary>
    public class ChartOverlay
    {
        private readonly Chart chart;
        private readonly CoordinateSystem coordinateSystem;
        private readonly List<Marker> phonemeMarkers = new List<Marker>();
        private readonly List<Marker> imageMarkers = new List<Marker>();
        private List<Overlay> overlays;
        private bool phonemesEnabled;
        private bool imagesEnabled;

        public ChartOverlay(Chart chart, CoordinateSystem coordinateSystem, List<Overlay> overlays)
        {
            this.chart = chart;
            this.coordinateSystem = coordinateSystem;
            // The list is held, not copied. Marks added to it later show only after the next
            // Enable call or Overlays assignment.
            this.overlays = overlays;
        }

        /// <summary>
        /// The marks drawn; new marks replace the shown ones at once.
        /// </summary>
        public List<Overlay> Overlays
        {
            get { return overlays; }
            set
            {
                // Only the kinds currently enabled are redrawn; a hidden kind stays hidden.
                overlays = value;
                if (phonemesEnabled)
                {
                    EnablePhonemes();
                }
                if (imagesEnabled)
                {
                    EnableImages();
                }
            }
        }

        public void EnablePhonemes()
        {
            // The markers from a previous call are removed first, so enabling twice does not draw
            // each phoneme twice.
            DisablePhonemes();
            phonemesEnabled = true;
            foreach (Overlay overlay in overlays)
            {
                if (overlay.GetType == Overlay.Type.Phoneme)
                {
                    TextMarker marker = chart.NewTextMarker(false, false, ContentAlignment.MiddleCenter);
                    marker.Text = overlay.Phoneme;
                    Place(marker, overlay, phonemeMarkers);
                }
            }
        }

        public void DisablePhonemes()
        {
            // Clearing the flag keeps a later Overlays assignment from bringing the phonemes back.
            phonemesEnabled = false;
            Remove(phonemeMarkers);
        }

        public void EnableImages()
        {
            DisableImages();
            imagesEnabled = true;
            foreach (Overlay overlay in overlays)
            {
                // Picture marks without an image are skipped.
                if (overlay.GetType == Overlay.Type.Image && overlay.Image != null)
                {
                    Place(chart.NewBitmapMarker(overlay.Image, false, false, ContentAlignment.MiddleCenter), overlay, imageMarkers);
                }
            }
        }

        public void DisableImages()
        {
            imagesEnabled = false;
            Remove(imageMarkers);
        }

        private void Place(Marker marker, Overlay overlay, List<Marker> markers)
        {
            // The mark is placed with X as frequency and Y as intensity in this chart's coordinate
            // system.
            marker.Position = new XYPoint(overlay.Frequency, overlay.Intensity);
            marker.CoordinateSystem = coordinateSystem;
            chart.AddMarker(marker);
            // The marker is recorded so that Remove takes exactly these markers off the chart.
            markers.Add(marker);
        }

        private void Remove(List<Marker> markers)
        {
            foreach (Marker marker in markers)
            {
                chart.RemoveMarker(marker);
            }
            markers.Clear();
        }
    }
}
