// Callers import this namespace ("using ZenveNo.StdModuleInterface;") but use none of its types; the declaration
// lets those using directives resolve.
namespace ZenveNo.StdModuleInterface
{
}
