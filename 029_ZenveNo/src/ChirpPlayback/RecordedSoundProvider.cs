/*
 * Plays back a recorded stereo calibration sound. The constructor derives per-channel RMS and peak
 * scale from the raw bytes, then takes spectra either from supplied data or by averaging the sound
 * itself, and finally rewinds playback. Index 0 of each array is PcLeft and index 1 is PcRight.
 * The delegate from CreateRequestSoundDelegate reads from the same stream position that averaging
 * moves.
 */
using System;
using ZenveNo.HardwareControl.Hardware;
using ZenveNo.Logic.Tools.IO;
using CalibrationSources;

namespace ChirpPlayback
{
	internal partial class RecordedSoundProvider : CalibrationSource
	{
		private CircularStream soundStream;

		private double[] rmsLevels;

		private double[] peakScales;

		private readonly double[][] spectra;

		private readonly byte[] soundData;

		public RecordedSoundProvider(byte[] sound, byte[] spectraData)
		{
			rmsLevels = new double[2];
			peakScales = new double[2];
			soundData = sound;
			soundStream = new ZenveNo.Logic.Tools.IO.CircularStream(new System.IO.MemoryStream(sound));
			ComputeLevels();
			if (spectraData == null)
			{
				// The length argument is sound.Length / 4, the number of stereo frames. Averaging
				// pulls sound through ReadSound and so advances soundStream.
				spectra = Measurement.SpectrumAverager.ComputeAverageSpectrum(CreateRequestSoundDelegate(), sound.Length / 2 / 2);
			}
			else
			{
				// If the loader returns null, the spectra are averaged from the sound, as in the
				// null-data case.
				spectra = HrirPlayback.HrirSoundSource.LoadImpulseResponses(new System.IO.MemoryStream(spectraData)) ?? Measurement.SpectrumAverager.ComputeAverageSpectrum(CreateRequestSoundDelegate(), sound.Length / 2 / 2);
			}
			// Rewinds after any averaging so that playback starts at the first frame.
			Reset();
		}

		public void Reset()
		{
			soundStream.Position = 0L;
		}

		public double GetRms(ZenveNo.GeneralHardware.HitRem.SignalType signal)
		{
			ZenveNo.GeneralHardware.HitRem.SignalType signalType = signal;
			switch (signalType)
			{
				case ZenveNo.GeneralHardware.HitRem.SignalType.PcLeft:
				return rmsLevels[0];
				case ZenveNo.GeneralHardware.HitRem.SignalType.PcRight:
				return rmsLevels[1];
				default:
				throw new ArgumentException(StringLookup.ResourceStrings.SOpaRjQJFp(4232));
			}
		}

		public double GetPeakScale(ZenveNo.GeneralHardware.HitRem.SignalType signal)
		{
			ZenveNo.GeneralHardware.HitRem.SignalType signalType = signal;
			switch (signalType)
			{
				case ZenveNo.GeneralHardware.HitRem.SignalType.PcLeft:
				return peakScales[0];
				case ZenveNo.GeneralHardware.HitRem.SignalType.PcRight:
				return peakScales[1];
				default:
				throw new ArgumentException(StringLookup.ResourceStrings.SOpaRjQJFp(4300));
			}
		}

		public ZenveNo.HardwareControl.Hardware.RequestSoundDelegate CreateRequestSoundDelegate()
		{
			return new ZenveNo.HardwareControl.Hardware.RequestSoundDelegate(ReadSound);
		}

		public double[] GetSpectrum(ZenveNo.GeneralHardware.HitRem.SignalType signal)
		{
			ZenveNo.GeneralHardware.HitRem.SignalType signalType = signal;
			switch (signalType)
			{
				case ZenveNo.GeneralHardware.HitRem.SignalType.PcLeft:
				return spectra[0];
				case ZenveNo.GeneralHardware.HitRem.SignalType.PcRight:
				return spectra[1];
				default:
				throw new ArgumentException(StringLookup.ResourceStrings.SOpaRjQJFp(4368));
			}
		}

		private void ComputeLevels()
		{
			rmsLevels[0] = 0.0;
			rmsLevels[1] = 0.0;
			peakScales[0] = 0.0;
			peakScales[1] = 0.0;
			System.IO.BinaryReader reader = new System.IO.BinaryReader(new System.IO.MemoryStream(soundData));
			// Each frame is two 16-bit values, left then right, so it takes 4 bytes.
			int sampleCount = soundData.Length / 4;
			long sumLeft = 0L;
			long sumRight = 0L;
			long maxLeft = 0L;
			long maxRight = 0L;
			for (int i = 0; i < sampleCount; i++)
			{
				long left = Math.Abs((long)reader.ReadInt16());
				long right = Math.Abs((long)reader.ReadInt16());
				// Fully silent frames add nothing to the sums, but they still count in sampleCount
				// below.
				if (left == 0 && right == 0)
				{
					continue;
				}
				sumLeft += left * left;
				sumRight += right * right;
				if (left > maxLeft)
				{
					maxLeft = left;
				}
				if (right > maxRight)
				{
					maxRight = right;
				}
			}
			// The mean square uses long integer division before the square root: a sum of 10 over
			// 4 frames gives 2, then an RMS of about 1.414. An empty sound throws
			// DivideByZeroException here.
			rmsLevels[0] = Math.Sqrt(sumLeft / sampleCount);
			rmsLevels[1] = Math.Sqrt(sumRight / sampleCount);
			// Peak scale is the gain that lifts the loudest sample to full scale, so a maximum of
			// 16384 gives about 2.0. A silent channel yields infinity.
			peakScales[0] = 32767.0 / maxLeft;
			peakScales[1] = 32767.0 / maxRight;
		}

		private void ReadSound(byte[] buffer)
		{
			soundStream.Read(buffer, 0, buffer.Length);
		}
	}
}
