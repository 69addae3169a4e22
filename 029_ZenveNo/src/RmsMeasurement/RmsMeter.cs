/*
 * Forwards hardware RMS meter readings to subscribers, narrowed to selected channels. The
 * constructor hooks OnRmsMeterMeasurement into the hardware control. SetChannelIndices then
 * decides which entries of each reading are copied out, and in what order.
 */
using System.Collections.Generic;
using ZenveNo.GeneralHardware.HitRem;
using ZenveNo.HardwareControl.Hardware;
using ZenveNo.HardwareControl.HitRem;
using ZenveNo.HitRemCore;

namespace RmsMeasurement
{
	internal class RmsMeter : IRmsMeter
	{
		private MainHitRemLogic mainLogic;

		private IRmsMeterControl rmsMeterControl;

		private IList<InputTransducer> measuringTransducers;

		private IList<int> channelIndices;

		private double[] channelValues;

		public IList<InputTransducer> MeasuringTransducers
		{
			get
			{
				return measuringTransducers;
			}
			set
			{
				measuringTransducers = value;
			}
		}

		public event RmsMeterMeasurementDelegate RmsMeterMeasurement;

		public RmsMeter(MainHitRemLogic logic)
		{
			measuringTransducers = new List<InputTransducer>();
			channelIndices = new List<int>();
			channelValues = new double[0];
			mainLogic = logic;
			measuringTransducers = new List<InputTransducer>();
			rmsMeterControl = logic.GetHardware().GetControlInterface<IRmsMeterControl>();
			// This is an assignment, not +=, so it replaces any callback the control held before.
			rmsMeterControl.RmsMeterMeasurement = OnRmsMeterMeasurement;
		}

		public void SetChannelIndices(IList<int> value)
		{
			channelIndices = value;
			// Resizes the output buffer to the index count. Before any call the buffer is empty,
			// so events carry no values.
			channelValues = new double[channelIndices.Count];
		}

		internal IMeasureInputControl SelectInput(IInput input)
		{
			rmsMeterControl.MeasureInputControl.Input = input;
			return rmsMeterControl.MeasureInputControl;
		}

		private void OnRmsMeterMeasurement(double[] values)
		{
			if (RmsMeterMeasurement != null)
			{
				int index = 0;
				foreach (int channel in channelIndices)
				{
					// Indices [2, 0] with reading [a, b, c] give [c, a]. The same array is reused
					// and overwritten on every reading.
					channelValues[index++] = values[channel];
				}
				RmsMeterMeasurement(channelValues);
			}
		}
	}
}
