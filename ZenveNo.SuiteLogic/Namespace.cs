// Callers import this namespace ("using ZenveNo.SuiteLogic;") but use none of its types; the declaration
// lets those using directives resolve.
namespace ZenveNo.SuiteLogic
{
}
