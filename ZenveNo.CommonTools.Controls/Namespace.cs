// Callers import this namespace ("using ZenveNo.CommonTools.Controls;") but use none of its types; the declaration
// lets those using directives resolve.
namespace ZenveNo.CommonTools.Controls
{
}
