/*
 * Places one symbol bitmap on the chart for each Weber curve point whose frequency lies inside the
 * coordinate system's X range. The symbol for each point comes from the shared SymbolManager. The
 * plotter keeps every marker it adds, so RefreshMarkers can remove exactly those from the chart,
 * rebuild them and redraw. Changing the coordinate system starts that rebuild.
 */
namespace AudiometryMarkers {
using System.Drawing;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Windows.Forms;

using ZALNERO.AUD.AUDData;
using ZALNERO.AUD.TestUI;
using ZenveNo.CommonControls;
using ZenveNo.MelleFen;
using ZenveNo.SymbolEditor.Data;

internal class CurveMarkerPlotter {
  protected bool UseNativeBitmap;

  private WeberData weberData;
  private AUDChart chart;
  private CoordinateSystem coordinateSystem;
  /// <summary>
  /// Holds only the markers this plotter added, so clearing leaves other markers on the chart
  /// alone.
  /// </summary>
  private List<BitmapMarker> markers;
  private SymbolManager symbolManager;

  public CurveMarkerPlotter(WeberData weberData, CoordinateSystem coordinateSystem, AUDChart chart, bool useNativeBitmap) {
    markers = new List<BitmapMarker>();
    symbolManager = SymbolManager.Instance;
    this.weberData = weberData;
    this.coordinateSystem = coordinateSystem;
    this.chart = chart;
    UseNativeBitmap = useNativeBitmap;
  }

  public bool GetUseNativeBitmap() {
    return UseNativeBitmap;
  }

  internal TestData GetTestData() {
    return weberData;
  }

  public AUDChart GetChart() {
    return chart;
  }

  public void SetChart(AUDChart chart) {
    this.chart = chart;
  }

  public CoordinateSystem GetCoordinateSystem() {
    return coordinateSystem;
  }

  public void SetCoordinateSystem(CoordinateSystem coordinateSystem) {
    this.coordinateSystem = coordinateSystem;
    RefreshMarkers();
  }

  private void ClearMarkers() {
    foreach (var marker in markers) {
      chart.RemoveMarker(marker);
    }
    markers.Clear();
  }

  private void AddMarkers() {
    foreach (WeberPoint point in weberData.Curve) {
      // The first point above Max ends the loop, so any later points are skipped; this relies on
      // the curve being sorted by ascending frequency.
      if (point.Frequency > coordinateSystem.XAxis.Max) {
        break;
      }
      if (point.Frequency < coordinateSystem.XAxis.Min) {
        continue;
      }
      IASymbol symbol = symbolManager.GetSymbol(new ZALNERO.AUD.AUDData.ThresholdInformation.ThresholdInformation(
        weberData,
        point
      ));
      // Native mode keeps the symbol's own colors; otherwise the symbol is drawn in black.
      Bitmap bitmap = GetUseNativeBitmap() ? symbol.GetBitmap(SymbolManager.StandardSymbolPrintSize) : symbol.GetBitmap(SymbolManager.StandardSymbolPrintSize, Color.Black);
      BitmapMarker marker = chart.NewBitmapMarker(
        bitmap,
        false,
        false,
        ContentAlignment.MiddleCenter
      );
      // Every marker gets the same Y, so only the frequency sets where it appears.
      marker.Position = new ZenveNo.GeneralSuiteAndModuleInterface.XYPoint(point.Frequency, -10.0);
      marker.Bitmap = new Bitmap(bitmap);
      marker.CoordinateSystem = coordinateSystem;
      marker.TransParentColor = Color.White;
      markers.Add(marker);
      chart.AddMarker(marker);
    }
  }

  internal void ResetMarkers() {
    ClearMarkers();
  }

  internal void RefreshMarkers() {
    // With no coordinate system, the existing markers stay on the chart unchanged.
    if (coordinateSystem == null) {
      return;
    }
    ClearMarkers();
    AddMarkers();
    chart.UpdateUi();
  }
}
}
