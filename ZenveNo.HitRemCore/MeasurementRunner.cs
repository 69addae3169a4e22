using System;
using App.Measurement;
using Landetor.Common.Measurements.Hitrem.Hardware;
using ZenveNo.HardwareControl;
using ZenveNo.GeneralHardware;
using ZenveNo.GeneralHardware.HitRem;
using ZenveNo.HardwareControl.Hardware;
using ZenveNo.HardwareControl.HitRem;
using IMeasurement = ZenveNo.GeneralHardware.IMeasurement;
using IControlMeasurement = ZenveNo.HardwareControl.HitRem.IMeasurement;
using OutputTransducer = ZenveNo.GeneralHardware.HitRem.OutputTransducer;
using HwOutputTransducer = ZenveNo.HardwareControl.Hardware.OutputTransducer;
using SignalType = ZenveNo.GeneralHardware.HitRem.SignalType;
using HwSignalType = ZenveNo.HardwareControl.Hardware.SignalType;
using OctaveFrequencies = ZenveNo.Logic.HitRemCore.OctaveFrequencies;

namespace ZenveNo.HitRemCore
{
	/// <summary>
	/// One HitRem measurement: the steps of a linearized sequence run first, then the control
	/// measurement itself with the reference level and linearization they gave. The device is
	/// claimed on Start and given back when the measurement ends or is stopped. Each spectrum the
	/// control measurement gives goes out as a curve over the 1/24-octave grid.
	/// </summary>
	internal class MeasurementRunner : IResponseMeasurement
	{
		/// <summary>
		/// The HitRem licence family (bits 16 to 30) and measurement 1.
		/// </summary>
		private const uint HitRemMeasurementId = 0x00010001;

		/// <summary>
		/// Attenuation limit of an output in hundredths of a dB.
		/// </summary>
		private const int MaximumOutputAttenuation = 12500;

		private readonly MainHitRemLogic logic;

		private readonly LinearizedSequence sequence;

		private readonly IControlMeasurement controlMeasurement;

		private readonly TransducerConfiguration transducerConfig = new TransducerConfiguration();

		private readonly SettingsProvider settingsProvider = new SettingsProvider();

		private bool running;

		public MeasurementRunner(MainHitRemLogic logic)
		{
			this.logic = logic;
			controlMeasurement = logic.CreateControlMeasurement();
			ReferenceMethod = ReferenceMethod.WithSubstitution;
			sequence = new LinearizedSequence(logic, this);
			sequence.MeasurementFinished += OnSequenceFinished;
			IFftMeasurement spectrum = controlMeasurement as IFftMeasurement;
			if (spectrum != null)
			{
				spectrum.NewMeasurement = OnSpectrum;
			}
		}

		public uint MeasurementId
		{
			get { return HitRemMeasurementId; }
		}

		public bool Running
		{
			get { return running; }
		}

		public EndMeasurementDelegate EndMeasurement { get; set; }

		public CurveMeasurementDelegate NewMeasurement { get; set; }

		public SignalType SignalType { get; set; }

		public ReferenceMethod ReferenceMethod { get; set; }

		public double InputLevel { get; set; }

		public bool Linearize { get; set; }

		public CorrectionCurve Correction { get; set; }

		public TransducerConfiguration TransducerConfig
		{
			get { return transducerConfig; }
		}

		public SettingsProvider SettingsProvider
		{
			get { return settingsProvider; }
		}

		public IControlMeasurement ControlMeasurement
		{
			get { return controlMeasurement; }
		}

		/// <summary>
		/// Does nothing when the device refuses (another measurement is running).
		/// </summary>
		public void Start()
		{
			if (!logic.MeasurementLogic.RequestStart(this))
			{
				return;
			}
			running = true;
			sequence.Prepare(Correction, Linearize, InputLevel);
			sequence.Start();
		}

		public void Stop()
		{
			sequence.Stop();
			controlMeasurement.Stop();
			running = false;
			logic.MeasurementLogic.StopMeasurement(this);
		}

		/// <summary>
		/// The sequence ended with an error: the measurement ends with it.
		/// </summary>
		public void MeasurementEnded(int result)
		{
			OnEndMeasurement(result);
		}

		public void OnEndMeasurement(int result)
		{
			running = false;
			logic.MeasurementLogic.StopMeasurement(this);
			if (EndMeasurement != null)
			{
				EndMeasurement(result);
			}
		}

		public void ApplySettings(IControlMeasurement measurement)
		{
			measurement.ReferenceControl.ReferenceLevel = InputLevel;
		}

		public void ApplyReferenceMethod(IControlMeasurement measurement, ReferenceMethod method)
		{
			measurement.ReferenceControl.ReferenceMethod = method;
		}

		/// <summary>
		/// The first input channel of the unit.
		/// </summary>
		public IInput GetMeasureInput()
		{
			return logic.GetHardware().GetControlInterface<IInputControl>()[0];
		}

		public int GetMaximumOutputAttenuation(HwOutputTransducer output)
		{
			return MaximumOutputAttenuation;
		}

		/// <summary>
		/// Microphones go to the first input, probes to the second; any other transducer has no
		/// microphone input.
		/// </summary>
		public static MicrophoneInput GetInputChannel(InputTransducer input)
		{
			switch (input)
			{
				case InputTransducer.Mic:
				case InputTransducer.MicObliqueLPB:
				case InputTransducer.MicObliqueSide:
				case InputTransducer.TransientMic:
					return MicrophoneInput.Input1;
				case InputTransducer.LP:
				case InputTransducer.PDataOnSPL:
				case InputTransducer.PDataOnSPR:
				case InputTransducer.PDataOnMSL:
				case InputTransducer.PDataOnMSR:
					return MicrophoneInput.Input2;
				default:
					return MicrophoneInput.None;
			}
		}

		/// <summary>
		/// The unit's output of the same name; NONE and names the unit lacks give Off.
		/// </summary>
		public static HwOutputTransducer GetOutputChannel(OutputTransducer output)
		{
			string name = output.ToString();
			if (Enum.IsDefined(typeof(HwOutputTransducer), name))
			{
				return (HwOutputTransducer)Enum.Parse(typeof(HwOutputTransducer), name);
			}
			return HwOutputTransducer.Off;
		}

		/// <summary>
		/// All steps ended well: the reference correction and linearization they found go to the
		/// control measurement, which then starts. Only an external reference builds a reference
		/// step (LinearizedSequence.Prepare), so only then is the calibration sound needed.
		/// </summary>
		private void OnSequenceFinished(int result)
		{
			try
			{
				double correction = ReferenceMethod == ReferenceMethod.External ? sequence.CalculateCorrection(logic.MultiFrequencySound) : 0d;
				ConfigureControlMeasurement();
				ApplySettings(controlMeasurement);
				ApplyReferenceMethod(controlMeasurement, ReferenceMethod);
				sequence.ApplyReferenceLevel(correction);
				sequence.ApplyLinearization(controlMeasurement);
				controlMeasurement.EndMeasurement = OnEndMeasurement;
				controlMeasurement.Start();
			}
			catch (Exception)
			{
				OnEndMeasurement(-1);
			}
		}

		/// <summary>
		/// The reference microphone (second input) holds the stimulus the output plays; the
		/// measuring microphone is the measure input. The stimulus is the sound the PC streams
		/// (the unit has no HitRem signal of its own), played mono.
		/// </summary>
		private void ConfigureControlMeasurement()
		{
			IHardwareControl hardware = logic.GetHardware();
			IReferenceControl reference = controlMeasurement.ReferenceControl;
			reference.Input = hardware.GetControlInterface<IInputControl>()[1];
			reference.Input.Input = GetInputChannel(TransducerConfig.RefenceTransducer);
			reference.Output = hardware.GetControlInterface<IOutputControl>()[0];
			reference.Output.Output = GetOutputChannel(TransducerConfig.OutputTransducer);
			reference.Output.Signal.SignalType = HwSignalType.Mono;
			controlMeasurement.MeasureInputControl.Input = GetMeasureInput();
		}

		/// <summary>
		/// A spectrum of both microphones (dB per bin): smoothed, then read at the bin of each
		/// grid frequency from 100 Hz to 10 kHz.
		/// </summary>
		private void OnSpectrum(double[] input, double[] reference)
		{
			CurveMeasurementDelegate handler = NewMeasurement;
			if (handler == null)
			{
				return;
			}
			double step = ((IFftMeasurement)controlMeasurement).FrequencyStep;
			double[] stimulus = Smoothing.SmoothFftOctave(input);
			double[] measured = Smoothing.SmoothFftOctave(reference);
			int count = OctaveFrequencies.DefaultEndIndex - OctaveFrequencies.DefaultStartIndex + 1;
			int[] frequencies = new int[count];
			double[] inputLevels = new double[count];
			double[] outputLevels = new double[count];
			for (int i = 0; i < count; i++)
			{
				int frequency = OctaveFrequencies.Instance[OctaveFrequencies.DefaultStartIndex + i];
				int bin = Math.Min(stimulus.Length - 1, (int)Math.Round(frequency / step));
				frequencies[i] = frequency;
				inputLevels[i] = stimulus[bin];
				outputLevels[i] = measured[bin];
			}
			handler(frequencies, inputLevels, outputLevels);
		}
	}
}
