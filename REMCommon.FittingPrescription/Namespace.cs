// The namespace REMCommon.FittingPrescription is imported by 041's ContentAreaDualScreen.4.cs but holds no type
// they use; it is declared here so that the imports stand.
namespace REMCommon.FittingPrescription
{
}
