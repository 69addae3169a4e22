// The namespace Common_Tools.UnitConversion is imported by 041's RecdTestUi/RecdCurveView.cs but holds no type
// they use; it is declared here so that the imports stand.
namespace Common_Tools.UnitConversion
{
}
