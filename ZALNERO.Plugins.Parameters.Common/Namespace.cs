// Callers import this namespace ("using ZALNERO.Plugins.Parameters.Common;") but use none of its types; the declaration
// lets those using directives resolve.
namespace ZALNERO.Plugins.Parameters.Common
{
}
