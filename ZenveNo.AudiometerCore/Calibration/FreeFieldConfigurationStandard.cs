using System.Xml;
using ZenveNo.GeneralHardware.Audiometer.Calibration;
using ZenveNo.XmlTools;

namespace ZenveNo.AudiometerCore.Calibration
{
	/// <summary>
	/// Free-field corrections of the standards document (FreeField/Transducer/Value); 0 dB for a
	/// transducer or frequency it does not list.
	/// </summary>
	internal class FreeFieldConfigurationStandard : IStandardCorrection
	{
		private readonly XmlDocument standard;

		public FreeFieldConfigurationStandard(XmlDocument standard)
		{
			this.standard = standard;
		}

		public double GetCorrection(TransducerType transducerType, int frequency)
		{
			string xpath = string.Format("FreeField/Transducer[@Type='{0}']/Value[@Frequency='{1}']/@Correction", transducerType, frequency);
			return standard.DocumentElement.ReadValue(xpath, 0d);
		}
	}
}
