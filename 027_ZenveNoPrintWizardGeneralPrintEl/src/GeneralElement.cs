// ProtocolName.cs and SessionDate.cs import this namespace ("using
// ZenveNo.PrintWizard.GeneralPrintElements.GeneralElement;") but use none of its types; the
// declaration lets those using directives resolve.
namespace ZenveNo.PrintWizard.GeneralPrintElements.GeneralElement
{
}
