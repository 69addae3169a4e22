/*
 * Holds a unit's calibration: per-transducer correction curves, one scalar per loop generator
 * input, and pre-recorded level arrays keyed by signal settings. Generator1, Generator2 and
 * GeneratorBoth go to the scalar dictionary, and every other transducer goes to the curves.
 * Single-value reads of a curve take the entry at correctionStep, which is fixed once in the
 * constructor. Subclasses supply Load, Save and the calibration level placed in each pre-recorded
 * key, so reads and writes for the same signal resolve to the same entry.
 */
using System.Collections.Generic				;
using System.Xml				;
using ZenveNo.GeneralHardware.HardwareCalibration				;
using ZenveNo.GeneralHardware;
using ZenveNo.GeneralHardware.Filters;
using ZenveNo.GeneralHardware.HitRem		;
using ZenveNo.Logic.HitRemCore;

namespace ZenveNo.HitRemCore
{
	/// <summary>
	/// Base class for holding calibration data.
	/// </summary>
	public abstract class CalibrationBase : IPreRecordedCoupler
	{
		/// <summary>
		/// Calibration values indexed with InputTransducer.
		/// </summary>
		protected Dictionary<InputTransducer, CorrectionCurve> calibrationValues;

		/// <summary>
		/// Pre-recorded sounds indexed with PreRecordedKey.
		/// </summary>
		protected Dictionary<PreRecordedKey, PreRecordedData> preRecordedData;

		/// <summary>
		/// Calibration doubles for loop generators, indexed with InputTransducer.
		/// </summary>
		protected Dictionary<InputTransducer, double> loopCalibration;

		/// <summary>
		/// XmlElement that is specific for this unit.
		/// </summary>
		protected XmlElement localCalibrationRoot;
        /// <summary>
        /// Only exposed through the HardwareCalibration property; nothing in this class reads it.
        /// </summary>
        protected IHardwareCalibration hardwareCalibration;

	    protected CalibrationBase(IHardwareCalibration hardwareCalibration)
		{
			calibrationValues = new Dictionary<InputTransducer, CorrectionCurve>();
			preRecordedData = new Dictionary<PreRecordedKey, PreRecordedData>();
			loopCalibration = new Dictionary<InputTransducer, double>();

            this.hardwareCalibration = hardwareCalibration;
            // Computed once, so every GetCalibrationValue call reads the same curve entry.
            correctionStep = OctaveFrequencies.Instance.FindClosestIndex(250, 24);
        }
        #region Load, save, validate etc

		public abstract void Load(XmlElement root);

	    public abstract void Save(XmlElement root);
	    #endregion

		#region Calibration values and curves

		/// <summary>
		/// Retrieve calibration values.
		/// </summary>
		public double GetCalibrationValue(InputTransducer transducer)
		{
			// A missing entry yields NaN instead of throwing, so callers can test the result with
			// double.IsNaN.
			switch (transducer)
			{
				case InputTransducer.Generator1:
				case InputTransducer.Generator2:
				case InputTransducer.GeneratorBoth:
					if (loopCalibration.ContainsKey(transducer))
						return loopCalibration[transducer];
					return double.NaN;
				default:
					if (calibrationValues.ContainsKey(transducer))
					    return calibrationValues[transducer][correctionStep];
					return double.NaN; 
			}
		}

		public void SetCalibrationValue(InputTransducer transducer, 
		    double value)
		{
			switch (transducer)
			{
				case InputTransducer.Generator1:
				case InputTransducer.Generator2:
				case InputTransducer.GeneratorBoth:
					loopCalibration[transducer] = value;
					break;
				default:
					// A single value replaces any existing curve for that transducer with a new
					// CorrectionCurve built from it.
					calibrationValues[transducer] = new CorrectionCurve(value, true);
					break;
			}
		}

        public CorrectionCurve GetCalibrationCurve(InputTransducer transducer)
        {
            CorrectionCurve cc;
            // When the key is absent, TryGetValue leaves cc at its type's default, and that
            // default is what the caller receives.
            calibrationValues.TryGetValue(transducer, out cc);
            return cc;

        }

        public void SetCalibration(InputTransducer transducer, CorrectionCurve curve)
        {
            calibrationValues[transducer] = curve;
        }

        public IHardwareCalibration HardwareCalibration
        {
            get { return hardwareCalibration; }
        }
        #endregion

		#region PreRecorded
		public double[] ReadPreRecordedData(int level,
                                            SignalType signal,
		                                    InputTransducer input,
		                                    OutputTransducer output)
		{
		    // Null means nothing was stored for this combination.
		    PreRecordedData pr = InternalReadPreRecordedData(level, signal, input, output);
			if (pr == null)
			    return null;
			// Cloning a double array copies the values, so callers can change the returned array
			// without altering the stored data.
			return (double[]) pr.Levels.Clone();
		}

        internal PreRecordedData InternalReadPreRecordedData(int level,
					SignalType signal,
					InputTransducer input,
					OutputTransducer output)
        {
            int preRecordedCalibrationLevel = GetPreRecordedCalibrationLevel(signal);
            // The key combines the requested level, the subclass's level for this signal and a
            // fixed 1. The read and write methods therefore build identical keys for identical
            // arguments.
            var key = new PreRecordedKey(level, preRecordedCalibrationLevel, signal, input, output, 1);
            if (preRecordedData.ContainsKey(key))
            {
                return preRecordedData[key];
            }
            return null;
        }

        internal void InternalWritePreRecordedData(int level,
            SignalType signal,
            InputTransducer input,
            OutputTransducer output, PreRecordedData data)
        {
            int preRecordedCalibrationLevel = GetPreRecordedCalibrationLevel(signal);
            var key = new PreRecordedKey(level, preRecordedCalibrationLevel, signal, input, output, 1);
            // Replaces an existing entry or adds a new one. The passed object is stored itself,
            // not a copy.
            if (preRecordedData.ContainsKey(key))
            {
                preRecordedData[key] = data;
            }
            else
            {
                preRecordedData.Add(key, data);                
            }
        }

    	#endregion

        /// <summary>
    	/// Returns a specific calibration level.
    	/// </summary>
        public abstract int GetPreRecordedCalibrationLevel(SignalType signal);

         // Assume that we only calibrate for the Octave SPL-24 curve!!!
        private readonly int correctionStep;
	}
}
