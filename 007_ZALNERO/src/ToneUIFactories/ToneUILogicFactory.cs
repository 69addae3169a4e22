/*
 * Chooses which tone chart logic draws a curve: comparison charts of data other than bone
 * conduction get AlternateToneUILogic, and every other case gets the base ToneUILogic.
 */
using System.Runtime.CompilerServices;

using ZenveNo.MelleFen;
using ZALNERO.AUD.AUDData;
using ZALNERO.AUD.TestUI;
using ZenveNo.AudiogramSuiteAndModuleInterface;

using AlternateToneUI;

namespace ToneUIFactories
{
    internal class ToneUILogicFactory
    {
        public static ToneUILogic CreateToneUILogic(ToneData toneData, CoordinateSystem coord, AUDChart c, bool AsColored, bool ForComparison, bool OffSetBC)
        {
            if (ForComparison && toneData.Conduction != ConductionTypes.BoneConduction)
                return new AlternateToneUILogic(toneData, coord, c, AsColored, OffSetBC);
            else
                return new ToneUILogic(toneData, coord, c, AsColored, OffSetBC);
        }

        /// <summary>
        /// Makes the same choice as CreateToneUILogic, based on ForComparison and the conduction
        /// type; a bone-conduction curve gets the base class even when ForComparison is true.
        /// </summary>
        public static ToneUILogic CreateToneUILogicWithDpi(ToneData toneData, CoordinateSystem coord, AUDChart c, bool AsColored, bool ForComparison, int dpi, bool OffSetBC)
        {
            if (ForComparison && toneData.Conduction != ConductionTypes.BoneConduction)
                return new AlternateToneUILogic(toneData, coord, c, AsColored, OffSetBC);
            else
                return new ToneUILogic(toneData, coord, c, AsColored, dpi, OffSetBC);
        }
    }
}
