using System.Collections.Generic;
using System.Drawing;
using ZALNERO.AUD.SettingsData;
using ZALNERO.AUD.TestUI;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.MelleFen;

namespace ZALNERO.AUD.AUDUIControls.Controls
{
    /// <summary>
    /// What the tone setup lays over an audiogram: its classification areas as shaded bands,
    /// its phonemes and its everyday sounds as texts at their frequency and level. Each kind is
    /// added to the chart when switched on and taken off when switched off or detached.
    /// </summary>
    public class ToneOverlays
    {
        /// <summary>
        /// Each list holds what this object has added to the chart, so only those items are removed
        /// again.
        /// </summary>
        private readonly AUDChart chart;
        private readonly ToneSetup settings;
        private readonly CoordinateSystem coordinateSystem;
        private readonly List<Curve> classificationCurves = new List<Curve>();
        private readonly List<Marker> phonemeMarkers = new List<Marker>();
        private readonly List<Marker> soundMarkers = new List<Marker>();
        /// <summary>
        /// Text size in points for new markers; 8 until changed for print.
        /// </summary>
        private int phonemesFontSize = 8;
        private bool showClassificationOverlay;
        private bool showPhonemesOverlay;
        private bool showSoundOverlay;

        public ToneOverlays(AUDChart chart, ToneSetup settings, CoordinateSystem coordinateSystem)
        {
            this.chart = chart;
            this.settings = settings;
            this.coordinateSystem = coordinateSystem;
        }

        public bool ShowClassificationOverlay
        {
            get { return showClassificationOverlay; }
            set
            {
                // Each setter removes its items before it adds them again, so setting true twice
                // rebuilds from the current settings and never doubles the items.
                showClassificationOverlay = value;
                RemoveCurves(classificationCurves);
                if (value)
                    AddClassificationAreas();
            }
        }

        public bool ShowPhonemesOverlay
        {
            get { return showPhonemesOverlay; }
            set
            {
                showPhonemesOverlay = value;
                RemoveMarkers(phonemeMarkers);
                if (value)
                    AddTexts(false, phonemeMarkers);
            }
        }

        public bool ShowSoundOverlay
        {
            get { return showSoundOverlay; }
            set
            {
                showSoundOverlay = value;
                RemoveMarkers(soundMarkers);
                if (value)
                    AddTexts(true, soundMarkers);
            }
        }

        /// <summary>
        /// The size of the overlay texts on a printed page; a size of 0 or less keeps the one set.
        /// </summary>
        public void SetPhonemesFontSizeForPrint(int size)
        {
            // The size only applies to markers made afterwards; shown texts keep their old size
            // until their overlay is switched on again.
            if (size > 0)
                phonemesFontSize = size;
        }

        public void DetachAll()
        {
            // This leaves the Show flags as they are; setting a flag again puts its items back on
            // the chart.
            RemoveCurves(classificationCurves);
            RemoveMarkers(phonemeMarkers);
            RemoveMarkers(soundMarkers);
        }

        private void AddClassificationAreas()
        {
            // With no settings or no list nothing is added, but the flag stays true.
            if (settings == null || settings.ClassificationsAreasList == null)
                return;
            foreach (ClassificationArea area in settings.ClassificationsAreasList)
            {
                // Each area becomes a band across the whole x axis, between its From level in
                // DataList and its To level in DataList2. For example, From 20 and To 40 shade 20
                // to 40. The axis ends are read now, so a later change of axis range needs the
                // overlay switched on again.
                FilledCurve band = chart.NewCurve<FilledCurve>();
                band.CoordinateSystem = coordinateSystem;
                band.DataList.Add(new XYPoint(coordinateSystem.XAxis.Min, area.From));
                band.DataList.Add(new XYPoint(coordinateSystem.XAxis.Max, area.From));
                band.DataList2.Add(new XYPoint(coordinateSystem.XAxis.Min, area.To));
                band.DataList2.Add(new XYPoint(coordinateSystem.XAxis.Max, area.To));
                // The area's int colour is read as ARGB, so a value whose alpha byte is 0 draws
                // nothing.
                band.Color = Color.FromArgb(area.Color);
                band.Color2 = Color.FromArgb(area.Color);
                classificationCurves.Add(band);
                chart.AddCurve(-4, band);
            }
        }

        private void AddTexts(bool sounds, List<Marker> markers)
        {
            if (settings == null || settings.PhonemesSoundOverlay == null)
                return;
            foreach (PhonemeSound item in settings.PhonemesSoundOverlay.Items)
            {
                // Phonemes and sounds share one item list; IsSound decides which overlay an item
                // belongs to.
                if (item.IsSound != sounds)
                    continue;
                TextMarker marker = chart.NewTextMarker(false, false, ContentAlignment.MiddleCenter);
                marker.CoordinateSystem = coordinateSystem;
                marker.Position = new XYPoint(item.Frequency, item.Level);
                marker.Text = item.Text;
                marker.Font = new Font(FontFamily.GenericSansSerif, phonemesFontSize);
                marker.TextColor = Color.DimGray;
                markers.Add(marker);
                chart.AddMarker(marker);
            }
        }

        private void RemoveCurves(List<Curve> curves)
        {
            foreach (Curve curve in curves)
                chart.RemoveCurve(curve);
            // The list is cleared so that a later call does not remove the same items again.
            curves.Clear();
        }

        private void RemoveMarkers(List<Marker> markers)
        {
            foreach (Marker marker in markers)
                chart.RemoveMarker(marker);
            markers.Clear();
        }
    }
}
