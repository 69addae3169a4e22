/*
 * Plain holder for device, operator and batch strings, with no behavior.
 */
namespace Headers
{
    class ReportHeader
    {
        public string DeviceSerial;
        public string DeviceModel;
        public string OperatorId;
        public string BatchCode;
        public ReportHeader()
        {}
    }
}
