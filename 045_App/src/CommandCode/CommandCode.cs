namespace CommandCode
{
	/// <summary>
	/// The unit's command and event codes (the ushort sent with IStandardCommunication.SendCommand
	/// or given to SetEventReceiver). Where the code casts a number instead, the number is the code
	/// (for example 1557, the per-channel tone switch, which SetToneSwitch names). Blocks: 0x0001
	/// system, 0x0400/0x0800 front panel, 0x0500 outputs and inputs, 0x0600 measurement, 0x0700
	/// audiometer, 0x1000/0x1200 events, 0x4000 storage; 0x8000 and 0x8200 carry bulk data and 0x5200
	/// and 0x9200 are bulk events.
	/// </summary>
	public enum CommandCode : ushort
	{
		RequestParameters = 0x0001,
		ReadVersions = 0x0002,
		SetControlFlags = 0x0003,
		SetCalrodorOffset = 0x0004,
		GetDockingState = 0x0005,

		SetOutputTransducer = 0x0501,
		SetCalibrationLevel = 0x0502,
		SetOutputHardwareCalibration = 0x0503,
		SetMode = 0x0504,
		SetChannel = 0x0505,
		SetSwitch = 0x0506,
		UserInputChannel = 0x0507,
		UserInputStereo = 0x0508,
		MasterChannel = 0x0509,
		WarbleControl = 0x050A,
		SetMicrophoneInput = 0x050B,
		SetMicrophoneRange = 0x050C,
		SetMicrophoneHardwareCalibration = 0x050D,
		SetInputDamping = 0x050E,
		SetInOutLevels = 0x050F,

		SetOutputLevels = 0x0601,
		SetToneSwitch = 0x0615,
		SetPulseEnable = 0x0616,
		SetFftChannels = 0x0640,
		SetFftFrequencyRange = 0x0641,
		SetFftSize = 0x0642,
		SetFftWindow = 0x0643,
		SetOctaveFrequencies = 0x0644,
		SetTriFrequencies = 0x0645,
		SetResolution = 0x0646,
		SetPPUParams = 0x0647,
		SetBattCalParams = 0x0648,
		ReferenceLevelControl = 0x0649,
		ReferenceMethodControl = 0x064A,

		SetStateMask = 0x0701,
		SetMonitorEnable = 0x0702,
		SensSetCalibration = 0x0703,
		SensSetChannel = 0x0704,
		SensSetLevel = 0x0705,
		IntercomSetCalibration = 0x0706,
		IntercomSetLevel = 0x0707,
		ImmiSetAMPulseSettings = 0x0708,
		ImmiSetAlternatingPulsedSettings = 0x0709,
		ImmiSetPulsedEnable = 0x070A,
		ImmiSetPulsedSettings = 0x070B,
		CommonHardwareTransducerSetSelectedTransduction = 0x070C,
		PTAEditSetFilter = 0x070D,
		PTAEditSetValues = 0x070E,

		PatientResponseChanged = 0x1000,
		PulseStateChanged = 0x1001,
		TalkBackStateChanged = 0x1003,
		// The part names no code for the keypad's key event; this one is free in the event block.
		KeyStateChanged = 0x1004,
		MeasurementResult = 0x1201,
		FftData = 0x1202,
		RmsLevels = 0x1203,
		RmsMeterMeasurement = 0x1205,

		StartDataWrite = 0x4010,
		WriteFlash = 0x4011
	}
}
