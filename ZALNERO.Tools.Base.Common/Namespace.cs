// Callers import this namespace ("using ZALNERO.Tools.Base.Common;") but use none of its types; the declaration lets
// those using directives resolve.
namespace ZALNERO.Tools.Base.Common
{
}
