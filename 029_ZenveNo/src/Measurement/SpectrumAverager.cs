/*
 * Reads blocks of interleaved 16-bit stereo samples through a caller-supplied delegate and
 * transforms each channel. It averages the power spectra of all blocks into an RMS magnitude per
 * bin. CalcSpectrum adds into the arrays it is given, so ComputeAverageSpectrum starts from
 * freshly allocated arrays and divides by the block count only after the last block. ProductNorm
 * combines two such spectra into one number.
 */
using System;
using MathNet.Numerics.Transformations;

namespace Measurement
{
	class SpectrumAverager
	{
		internal const int SampleCount = 1 << 10;   // 1024
		const int FreqSize = 1 << 9;   // 512

		static readonly RealFourierTransformation fft = new RealFourierTransformation();

		public static double[][] ComputeAverageSpectrum(ZenveNo.HardwareControl.Hardware.RequestSoundDelegate requestSamples,
		    int maxSamples)
		{
			// int.MaxValue is taken to mean a single block.
			if (maxSamples == int.MaxValue)
			{
				maxSamples = SampleCount;
			}

			int counter = 0;
			double[] inDataL = new double[SampleCount];
			double[] inDataR = new double[SampleCount];

			byte[] bbuff = new byte[4096];
			var ms = new System.IO.MemoryStream(bbuff);
			var br = new System.IO.BinaryReader(ms);

			double[] freqValsL = new double[FreqSize];
			double[] freqValsR = new double[FreqSize];


			// The block count rounds up: a maxSamples of 3000 reads blocks at 0, 1024 and 2048, so
			// counter ends at 3. With zero or less no block runs, and the later 0/0 gives NaN in
			// every bin.
			for (int startSample = 0; startSample < maxSamples; startSample += SampleCount)
			{
				requestSamples(bbuff);
				// Rewinding lets the reader walk the refilled 4096-byte buffer again: 1024 frames,
				// each two little-endian Int16 values, left then right.
				ms.Position = 0;

				for (int i = 0; i < SampleCount; i++)
				{
					double valL = br.ReadInt16();
					double valR = br.ReadInt16();
					inDataL[i] = valL;
					inDataR[i] = valR;
				}

				CalcSpectrum(inDataL, freqValsL);
				CalcSpectrum(inDataR, freqValsR);

				counter++;
			}

			for (int j = 0; j < FreqSize; j++)
			{
				freqValsL[j] = Math.Sqrt(freqValsL[j] / counter);
				freqValsR[j] = Math.Sqrt(freqValsR[j] / counter);
			}

			return new[] { freqValsL, freqValsR };
		}

        public static double ProductNorm(double[] dataL, double[] dataR)
        {
            double energyLoss = 0;
            for (int j = 0; j < FreqSize; j++)
            {
                double temp = dataL[j] * dataR[j];
                energyLoss += temp * temp;
            }
			energyLoss = Math.Sqrt(energyLoss);
		    return energyLoss;
		}

		private static void CalcSpectrum(double[] timeSignal, double[] freqValues)
		{
			double[] realPart;
			double[] imaginaryPart;
			fft.TransformForward(timeSignal, out realPart, out imaginaryPart);

			for (int j = 0; j < FreqSize; j++)
			{
				freqValues[j] += (realPart[j] * realPart[j] + imaginaryPart[j] * imaginaryPart[j])/SampleCount;

			}
		}

	}
}
