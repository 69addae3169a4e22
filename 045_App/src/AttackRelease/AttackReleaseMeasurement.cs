/*
 * Runs an attack/release measurement: it sends the point count, the two levels, the measurement
 * time and the pre-stimulus time to the device, then averages the streamed data points across
 * repeated sweeps. The base class's Start calls SetupMeasurement after the common settings are
 * sent and before the measure flags start the device. Setup therefore registers the data receiver
 * and resets the averaging state before any packet can arrive. Each data packet updates one
 * point's running mean. The mean is passed to NewMeasurement on a logarithmic scale, and a
 * trailing level goes to the base class's level reporting.
 */
using System.Runtime.CompilerServices;
using ZenveNo.HardwareControl.HitRem;
using ZenveNo.StandardCommunication;
using ZALNERO.Landetor.Common.HardwareControl;
using ZenveNo.GeneralHardware.HitRem;
using ZenveNo.HardwareControl.Hardware;
using CalrodorHardwareControl;

namespace AttackRelease
{
	using CommandCode;

	internal class AttackReleaseMeasurement : HitRemMeasurement.MeasurementBase, ZenveNo.HardwareControl.HitRem.IAttackReleaseMeasurement, ZenveNo.HardwareControl.HitRem.IMeasurement
	{
		private double lowLevel;

		private double highLevel;

		private int preStimulusTime;

		private int measurementTime;

		private int measurePoints;

		private ZenveNo.GeneralHardware.HitRem.AttackReleaseMeasurementDelegate newMeasurement;

		/// <summary>
		/// Running mean per point of the first level over all sweeps so far. SetupMeasurement
		/// recreates it with MeasurePoints entries, so no average carries over between runs.
		/// </summary>
		private double[] firstAverages;

		private double[] secondAverages;

		/// <summary>
		/// Position of the next packet within the current sweep. It is reset to 0 whenever a packet
		/// with time 0 starts a new sweep.
		/// </summary>
		private int pointIndex;

		/// <summary>
		/// Number of sweeps started since setup. It is the divisor for the running-mean weight.
		/// </summary>
		private int sweepCount;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AttackReleaseMeasurement(CalrodorDevice device)
			: base(device, MeasuringType.AttackRelease)
		{
		}

		public double LowLevel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return lowLevel;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				lowLevel = value;
			}
		}

		public double HighLevel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return highLevel;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				highLevel = value;
			}
		}

		public int PreStimulusTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return preStimulusTime;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				preStimulusTime = value;
			}
		}

		public int MeasurementTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return measurementTime;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				measurementTime = value;
			}
		}

		public int MeasurePoints
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return measurePoints;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Accepts 0 to 2000 inclusive. With 0 the average arrays are empty, so every data
				// packet is skipped.
				if (value > 2000 || value < 0)
				{
					throw new System.ArgumentOutOfRangeException("MeasurePoints");
				}
				measurePoints = value;
			}
		}

		public ZenveNo.GeneralHardware.HitRem.AttackReleaseMeasurementDelegate NewMeasurement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return newMeasurement;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				newMeasurement = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void SetupMeasurement()
		{
			// The device is sent the point count minus one, so 100 points are sent as 99.
			connection.SendValues((CommandCode)1571, measurePoints - 1);
			Parameters parameters = default(Parameters);
			// Levels are scaled by 100 to fit 16-bit fields, so 65.5 is written as 6550.
			parameters.Write<short>(lowLevel * 100.0);
			parameters.Write<short>(highLevel * 100.0);
			parameters.Write<int>(measurementTime);
			parameters.Write<int>(preStimulusTime);
			connection.SendParameters((CommandCode)1579, ref parameters);
			// Registered here and unregistered only in MeasurementEnded, so data packets are
			// handled for the whole run.
			connection.RegisterEventReceiver((CommandCode)4608, OnMeasurementData);
			firstAverages = new double[measurePoints];
			secondAverages = new double[measurePoints];
			sweepCount = 0;
			pointIndex = 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void MeasurementEnded()
		{
			base.MeasurementEnded();
			connection.UnregisterEventReceiver((CommandCode)4608);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnMeasurementData(ushort code, Parameters parameters, System.IO.Stream stream, int length)
		{
			// Packet layout: an ignored int16, the time in seconds, the first level, the second
			// level, two ignored floats, then a level read only for points that are kept.
			parameters.ReadInt16();
			float time = parameters.Read<float>();
			// A time of zero marks the first point of a sweep, which restarts the index and counts
			// one more sweep.
			if (time == 0f)
			{
				pointIndex = 0;
				sweepCount++;
			}
			// The weight turns the update into an incremental mean. Sweep 1 uses weight 1, so the
			// mean equals the sample; sweep 2 uses 0.5, the average of two; sweep 3 uses 1/3.
			double weight = 1.0 / sweepCount;
			// Seconds are rounded to the nearest millisecond: 0.0127 s gives 12.7 + 0.5 = 13.2,
			// which becomes 13.
			int milliseconds = (int)(time * 1000f + 0.5);
			double firstLevel = parameters.Read<float>();
			double secondLevel = parameters.Read<float>();
			parameters.Read<float>();
			parameters.Read<float>();
			// Points beyond the allocated count are dropped, and their trailing level is not
			// reported.
			if (pointIndex < firstAverages.Length)
			{
				firstLevel = (firstAverages[pointIndex] = firstAverages[pointIndex] * (1.0 - weight) + firstLevel * weight);
				secondLevel = (secondAverages[pointIndex] = secondAverages[pointIndex] * (1.0 - weight) + secondLevel * weight);
				if (newMeasurement != null)
				{
					// The mean is converted as 20·log10(mean) + 124. A mean of 1.0 gives 124 and
					// 0.1 gives 104. Only the reported values are converted; the stored averages
					// stay linear.
					firstLevel = 20.0 * System.Math.Log10(firstLevel) + 124.0;
					secondLevel = 20.0 * System.Math.Log10(secondLevel) + 124.0;
					newMeasurement(milliseconds, firstLevel, secondLevel);
				}
				ReportLevel(parameters.Read<float>());
				pointIndex++;
			}
		}
	}
}
