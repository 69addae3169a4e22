// Callers import this namespace ("using ZenveNo.MelleFen.Drawing;") but use none of its types; the declaration
// lets those using directives resolve.
namespace ZenveNo.MelleFen.Drawing
{
}
