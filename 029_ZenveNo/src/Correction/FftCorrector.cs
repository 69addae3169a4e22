/*
 * Builds a per-bin dB correction curve for the selected method and adds it in place to a spectrum.
 * BuildCorrectionCurve must run before ApplyCorrection, with a length at least that of the data.
 * It must run again after CorrectionMethod changes, because ApplyCorrection always adds whatever
 * curve was last built.
 */
using System;
using ZenveNo.GeneralHardware.HitRem;

namespace Correction
{
	class FftCorrector
	{
		private FftCorrectionMethod method = FftCorrectionMethod.OctaveSPL11_94;
		private double[] correction;

        public FftCorrectionMethod CorrectionMethod
		{
			get { return method; }
			set { method = value; }
		}

		public void BuildCorrectionCurve(int vectorLength)
		{
			correction = new double[vectorLength];
			double tableDens, invTableDens;

			switch (method)
			{
				case FftCorrectionMethod.OctaveSPL11_94:
					tableDens = Math.Pow(2, 1.0/6);
					invTableDens = Math.Pow(2, -1.0/6);
					break;
                case FftCorrectionMethod.OctaveSPL24:
					tableDens = Math.Pow(2, 0.08333333333333333);
					invTableDens = Math.Pow(2, -0.08333333333333333);
					break;
                case FftCorrectionMethod.ThirdOctave:
					tableDens = Math.Pow(2, 0.041666666666666664);
					invTableDens = Math.Pow(2, -0.041666666666666664);
					break;
                case FftCorrectionMethod.SixthOctave:
					tableDens = Math.Pow(2, 0.020833333333333332);
					invTableDens = Math.Pow(2, -0.020833333333333332);
					break;
                case FftCorrectionMethod.None:
					return;
                default:
					return;
			}

			// Example for OctaveSPL11_94: 2^(1/6) - 2^(-1/6) ≈ 0.2316, so temp ≈ 8.64, and bin 1
			// gets 10*log10(1/8.64) ≈ -9.37 dB. Bin 0 stays 0 because the log of zero is
			// undefined.
			double temp = 2.0/(tableDens - invTableDens);
			correction[0] = 0;
			for (int i = 1; i < vectorLength; i++)
				correction[i] = 10*Math.Log10(i/temp);

		}

		public void ApplyCorrection(double[] data)
		{
			switch (method)
			{
                case FftCorrectionMethod.None:
					break;
				default:
					for (int i = 1; i < data.Length; i++)
						data[i] += correction[i];
					break;
			}
		}
	}
}
