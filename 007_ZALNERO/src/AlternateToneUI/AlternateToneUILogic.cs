/*
 * Draws the audiogram symbols of one tone curve for a comparison view, as a variant of ToneUILogic
 * whose only override is LoadMarkers. The base class's RefreshChart clears old markers, calls this
 * LoadMarkers with its stored dpi, then clears and draws the connecting lines with its own base
 * logic, so only the symbols differ from a normal chart. ToneUILogicFactory creates this variant
 * only for comparison charts whose data is not bone conduction.
 */
namespace AlternateToneUI
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using ZenveNo.MelleFen;
    using ZALNERO.AUD.AUDData;
    using ZALNERO.AUD;
    using System.Runtime.CompilerServices;
    using ZALNERO.AUD.AUDData.ThresholdInformation;
    using ZenveNo.SymbolEditor.Utility;
    using ZenveNo.SymbolEditor.Data;
    using ZenveNo.AudiogramSuiteAndModuleInterface;
    using ZenveNo.GeneralSuiteAndModuleInterface;

    using ZALNERO.AUD.TestUI;

    using System.Linq;

    class AlternateToneUILogic : ZALNERO.AUD.TestUI.ToneUILogic
    {
        readonly SymbolManager sm;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AlternateToneUILogic(ToneData toneData, CoordinateSystem coord, AUDChart c, bool AsColored, bool OffSetBC)
            : base(toneData, coord, c, AsColored, OffSetBC)
        {
            // Keeps the shared SymbolManager instance in this class's own field, because the base
            // class's symbol manager field is private and cannot be reached from here.
            sm = SymbolManager.Instance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void LoadMarkers(int dpi)
        {
            // Unlike the base class, this variant never applies masked-only printing, so both
            // masked and unmasked symbols are drawn at every point that has them.
            this.dpi = dpi;
            foreach (TonePoint p in data.Curve)
            {
                if (p.Frequency > coordinateSystem.XAxis.Max)
                    break;
                if (p.Frequency < coordinateSystem.XAxis.Min)
                    continue;

                if (!IsSymbolVisible(p))
                    continue;

                ContentAlignment align = ContentAlignment.MiddleCenter;
                // When this object comes from ToneUILogicFactory the data is never bone
                // conduction, so this branch keeps MiddleCenter there; it only anchors symbols
                // left or right for a bone-conduction instance with the offset turned on.
                if (data.Conduction == ConductionTypes.BoneConduction && bNotOffsetBC == false)
                    align = (data.Earside == EarSide.Left) ? ContentAlignment.MiddleLeft : ContentAlignment.MiddleRight;

                if (p.HasMaskedThreshold)
                {
                    // Unlike the base class, the lookup passes a fourth argument, true, to
                    // ThresholdInformation; the third argument, true here, pairs with the masked
                    // intensity used for the marker position.
                    IASymbol symbol1 = sm.GetSymbol(new ThresholdInformation(data, p, true, true));
                    Bitmap l = asColored ? symbol1.GetBitmap(SymbolManager.StandardSymbolPrintSize, dpi) : symbol1.GetBitmap(SymbolManager.StandardSymbolPrintSize, Color.Black, dpi);
                    BitmapMarker markerl = chart.NewBitmapMarker(l, false, false, align);
                    markerl.Position = new XYPoint(p.Frequency, p.MaskedThersholdIntensity);
                    markerl.Bitmap = (Bitmap)l.Clone();
                    markerl.CoordinateSystem = coordinateSystem;
                    markerl.TransParentColor = Color.White;
                    markerl.Scale = Convert.ToDouble(dpi) / 96d;
                    bitmapMarkers.Add(markerl);
                    chart.AddMarker(markerl);
                }

                // This check runs whether or not a masked marker was just added, so a point with
                // both thresholds gets two markers at its two intensities.
                if (p.HasUnmaskedThreshold)
                {
                    IASymbol symbol1 = sm.GetSymbol(new ThresholdInformation(data, p, false, true));
                    Bitmap l = asColored ? symbol1.GetBitmap(SymbolManager.StandardSymbolPrintSize, dpi) : symbol1.GetBitmap(SymbolManager.StandardSymbolPrintSize, Color.Black, dpi);
                    BitmapMarker markerl = chart.NewBitmapMarker(l, false, false, align);
                    markerl.Position = new XYPoint(p.Frequency, p.UnmaskedIntensity);
                    markerl.Bitmap = (Bitmap)l.Clone();
                    markerl.CoordinateSystem = coordinateSystem;
                    markerl.TransParentColor = Color.White;
                    markerl.Scale = Convert.ToDouble(dpi) / 96d;
                    bitmapMarkers.Add(markerl);
                    chart.AddMarker(markerl);
                }
            }
        }

    }
}
