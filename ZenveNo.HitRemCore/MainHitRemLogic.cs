using System;
using System.Collections.Generic;
using ChirpPlayback;
using Landetor.Common.Measurements.Hitrem.Hardware;
using Measurement;
using CalibrationSources;
using RmsMeasurement;
using SubstitutionReferences;
using ZenveNo.GeneralHardware;
using ZenveNo.GeneralHardware.HitRem;
using ZenveNo.HardwareControl;
using ZenveNo.HardwareControl.HitRem;
using ZenveNo.HitRemCore.Properties;
using IMeasurement = ZenveNo.GeneralHardware.IMeasurement;
using IControlMeasurement = ZenveNo.HardwareControl.HitRem.IMeasurement;

namespace ZenveNo.HitRemCore
{
	/// <summary>
	/// The HitRem side of the unit: creates the HitRem measurements (runners), their steps and
	/// device measurements, and keeps what they share (substitution references, the
	/// multi-frequency sound). Measurements claim the device through the measurement logic.
	/// </summary>
	internal class MainHitRemLogic : IMainHitRemLogic
	{
		/// <summary>
		/// Sample rate of the unit's sound stream.
		/// </summary>
		private const double SampleRate = 44100d;

		private readonly IHardwareControl hardware;

		private readonly IMeasurementLogic measurementLogic;

		private readonly ILocalSettings localSettings;

		private readonly SubstitutionReferenceManager substitutionReferences = new SubstitutionReferenceManager();

		private StepFactory stepFactory;

		private CalibrationSource multiFrequencySound;

		public MainHitRemLogic(IHardwareControl hardware, IMeasurementLogic measurementLogic, ILocalSettings localSettings)
		{
			this.hardware = hardware;
			this.measurementLogic = measurementLogic;
			this.localSettings = localSettings;
		}

		public bool UseHardwareTubeCalibration { get; set; }

		public IHardwareSettings HardwareSettings { get; set; }

		public IMeasurementLogic MeasurementLogic
		{
			get { return measurementLogic; }
		}

		/// <summary>
		/// A newly connected unit starts without the references measured on an earlier one.
		/// </summary>
		public void Connect()
		{
			substitutionReferences.DeleteSubstitutionReference();
		}

		public void Disconnect()
		{
		}

		/// <summary>
		/// A HitRem measurement is asked for as IMeasurement or as the curve measurement
		/// IResponseMeasurement; any other type gives default(T).
		/// </summary>
		public T CreateMeasurement<T>()
		{
			if (typeof(T) == typeof(IMeasurement) || typeof(T) == typeof(IResponseMeasurement))
			{
				return (T)(object)new MeasurementRunner(this);
			}
			return default(T);
		}

		public T GetInterface<T>()
		{
			Type type = typeof(T);
			if (type == typeof(ISubstitutionReferenceManager))
			{
				return (T)(object)substitutionReferences;
			}
			if (type == typeof(IRmsMeter))
			{
				return (T)(object)new RmsMeter(this);
			}
			if (type == typeof(IHardwareSettings))
			{
				return (T)(object)HardwareSettings;
			}
			return default(T);
		}

		/// <summary>
		/// No HitRem measurement type is counted as a calibration.
		/// </summary>
		public IEnumerable<Type> CalibrationMeasurements()
		{
			return Type.EmptyTypes;
		}

		public IHardwareControl GetHardware()
		{
			return hardware;
		}

		public SubstitutionReferenceManager GetSubstitutionReferenceManager()
		{
			return substitutionReferences;
		}

		/// <summary>
		/// Built from the part's embedded sound on first use.
		/// </summary>
		public virtual CalibrationSource MultiFrequencySound
		{
			get
			{
				if (multiFrequencySound == null)
				{
					multiFrequencySound = new RecordedSoundProvider(Resources.MultiFrequencySound, Resources.MultiFrequencySoundSpectra);
				}
				return multiFrequencySound;
			}
		}

		public StepFactory GetStepFactory()
		{
			if (stepFactory == null)
			{
				stepFactory = CreateStepFactory();
			}
			return stepFactory;
		}

		/// <summary>
		/// Width of one spectrum bin in Hz.
		/// </summary>
		public double GetFrequencyResolution()
		{
			return SampleRate / SpectrumAverager.SampleCount;
		}

		/// <summary>
		/// The device measurement a runner ends with: an FFT measurement of the unit.
		/// </summary>
		public virtual IControlMeasurement CreateControlMeasurement()
		{
			return hardware.GetControlInterface<IMeasurementControl>().CreateMeasurement<IFftMeasurement>();
		}

		protected virtual StepFactory CreateStepFactory()
		{
			return new StepFactory(this);
		}
	}
}
