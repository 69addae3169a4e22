/*
 * Draws a tube calibration curve and a fixed tolerance band on a chart, and refills and recolors
 * the curve whenever the calibration logic raises its change event. Attach must run before any
 * event arrives or HideCurves is called, because both read the curve fields it creates. Events
 * raised off the chart's UI thread are handed to that thread through a PendingCurveUpdate holding
 * the point list and ear side.
 */
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.MelleFen;
using ZALNERO.REM.MainLogic;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZALNERO.REM.TestUI
{
	public class TubeCalibrationOverlay
	{
		private LineCurve tubeCurve;

		private FilledCurve toleranceBand;

		public TubeCalibrationOverlay(TubeCalibrationLogic tubeCalibrationLogic)
		{
			tubeCalibrationLogic.TubeCalibrationChanged += OnTubeCalibrationChanged;
		}

		private void OnTubeCalibrationChanged(List<XYPoint> tubecurvelist, EarSide e)
		{
			PendingCurveUpdate pending = new PendingCurveUpdate();
			pending.tubecurvelist = tubecurvelist;
			pending.earSide = e;
			pending.Owner = this;
			// BeginInvoke queues ApplyToCurves on the UI thread and returns at once, so the curves
			// change later, not before this handler returns.
			if (tubeCurve.Parent.InvokeRequired)
			{
				tubeCurve.Parent.BeginInvoke((Delegate)new MethodInvoker(pending.ApplyToCurves));
				return;
			}

			tubeCurve.Color = GetEarSideColor(pending.earSide);
			// An alpha of 50 out of 255 gives a faint tint of the ear color, for example a light
			// red for the left ear.
			toleranceBand.Color2 = Color.FromArgb(50, tubeCurve.Color);
			tubeCurve.DataList = pending.tubecurvelist;
			tubeCurve.Hidden = toleranceBand.Hidden = false;
			// Only the tube curve is signalled, since the band's points never change after Attach.
			tubeCurve.DataChanged();
		}

		public void Attach(Chart chart, CoordinateSystem coordinateSystem)
		{
			tubeCurve = chart.NewCurve<LineCurve>();
			tubeCurve.CoordinateSystem = coordinateSystem;
			chart.AddCurve(tubeCurve);
			chart.UpdateUi();
			toleranceBand = chart.NewCurve<FilledCurve>();
			toleranceBand.CoordinateSystem = coordinateSystem;
			// The band spans x from 100 to 10000, with an upper edge at y 20 and a lower edge at y
			// -25.
			toleranceBand.DataList.Add(new XYPoint(100.0, 20.0));
			toleranceBand.DataList.Add(new XYPoint(10000.0, 20.0));
			toleranceBand.DataList2.Add(new XYPoint(100.0, -25.0));
			toleranceBand.DataList2.Add(new XYPoint(10000.0, -25.0));
			toleranceBand.Color = Color.Transparent;
			chart.AddCurve(-5.0, toleranceBand);
		}

		public void HideCurves()
		{
			tubeCurve.Hidden = toleranceBand.Hidden = true;
		}

		private Color GetEarSideColor(EarSide e)
		{
			// Any value other than Left, not only Right, is drawn blue.
			if (e == EarSide.Left)
			{
				return Color.Red;
			}
			return Color.Blue;
		}

		private sealed class PendingCurveUpdate
		{
			public TubeCalibrationOverlay Owner;

			public List<XYPoint> tubecurvelist;

			public EarSide earSide;

			public void ApplyToCurves()
			{
				Owner.tubeCurve.Color = Owner.GetEarSideColor(earSide);
				Owner.toleranceBand.Color2 = Color.FromArgb(50, Owner.tubeCurve.Color);
				Owner.tubeCurve.DataList = tubecurvelist;
				Owner.tubeCurve.Hidden = Owner.toleranceBand.Hidden = false;
				Owner.tubeCurve.DataChanged();
			}
		}
	}
}
