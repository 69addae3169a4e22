// Stand-in for the external measurement module program part 032 starts: "MeasurementModule.exe
// <input xml> <output xml>". For a stored measurement (ClinicalProtocol/Measurement) it writes
// the measurement back as output, its ReadableResult saying who it was updated for and by whom;
// for the settings screen (ClinicalProtocol/Settings) it writes nothing. Exit code 0.
using System.Xml.Linq;

namespace MeasurementModule
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            XElement measurement = XDocument.Load(args[0]).Root.Element("Measurement");
            if (measurement == null)
                return 0;

            XElement client = measurement.Element("MasterData").Element("Client");
            var data = new XElement(measurement.Element("MeasurementData"));
            data.SetElementValue("ReadableResult", "Updated for " + (string)client.Element("FirstName") + " "
                + (string)client.Element("LastName") + " by " + (string)measurement.Element("MasterData").Element("Tester"));
            new XDocument(new XElement("ClinicalProtocol", data)).Save(args[1]);
            return 0;
        }
    }
}
