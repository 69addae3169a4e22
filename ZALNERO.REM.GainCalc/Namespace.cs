// The namespace ZALNERO.REM.GainCalc is imported by 041's TestInformations.LabelAdder.cs but holds no type
// they use; it is declared here so that the imports stand.
namespace ZALNERO.REM.GainCalc
{
}
