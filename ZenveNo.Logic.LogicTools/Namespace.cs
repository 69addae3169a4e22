// Callers import this namespace ("using ZenveNo.Logic.LogicTools;") but use none of its types; the declaration
// lets those using directives resolve.
namespace ZenveNo.Logic.LogicTools
{
}
