// CalrodorDevice.cs and MeasurementBase.cs import the two obfuscated namespaces, and
// StandardDevices/Program.cs imports StandardCommands, but none of these files uses a type from
// them and no file of the part holds one; they are declared empty so the imports resolve.
namespace WH2KDimhHpEPTBdypnS
{
}

namespace DnVQlcK9it9XLkOsZL
{
}

namespace ZALNERO.Landetor.Common.HardwareControl.StandardCommands
{
}
