// 028's MainUiClass.cs imports this namespace ("using
// ZenveNo.PrintWizard.PrintInterface.CommonWizardPagesInterface;") but uses none of its types; the
// declaration lets that using directive resolve.
namespace ZenveNo.PrintWizard.PrintInterface.CommonWizardPagesInterface
{
}
