namespace ZALNERO.Landetor.Common.HardwareControl.Audiometer
{
	/// <summary>
	/// Transducer type word sent with SetOutputTransducer. HearingLossFilter parses it by name from the audiometer TransducerType, so the names follow that enum; a name it lacks gives Unspecified.
	/// </summary>
	internal enum HwTransducerType
	{
		Unspecified = 0,
		Insert = 1,
		Air = 2,
		ActiveLoudspeaker = 3,
		BoneConduction = 4,
		Conventional = 5,
		LoudspeakerFrontLeft = 6,
		LoudspeakerFrontRight = 7,
		LoudspeakerSideLeft = 8,
		LoudspeakerSideRight = 9,
		AirR = 10,
		AirL = 11,
		FreefieldOneSpeaker = 12,
		FreefieldTwoSpeaker = 13,
		FreefieldMultiSpeaker = 14,
		ActiveShoeOverEar = 15,
		ActiveShoeLift = 16,
		HowlerShoe = 17
	}
}
