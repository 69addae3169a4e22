// The namespace ZenveNoLib is imported by 041's TestInformations.LabelAdder.cs, TubeCalibration.cs but holds no type
// they use; it is declared here so that the imports stand.
namespace ZenveNoLib
{
}
