using ZenveNo.GeneralHardware.HitRem;

namespace TransducerPairs
{
	/// <summary>
	/// An input/output transducer pair; two keys are equal when both transducers are.
	/// </summary>
	internal struct TransducerPairKey
	{
		public readonly InputTransducer Input;

		public readonly OutputTransducer Output;

		public TransducerPairKey(InputTransducer input, OutputTransducer output)
		{
			Input = input;
			Output = output;
		}
	}
}
