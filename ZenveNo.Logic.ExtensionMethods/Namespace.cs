// Callers import this namespace ("using ZenveNo.Logic.ExtensionMethods;") but use none of its types; the declaration
// lets those using directives resolve.
namespace ZenveNo.Logic.ExtensionMethods
{
}
