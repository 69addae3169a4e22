// Callers import this namespace ("using ZenveNo.MelleFen.AuditoryElements;") but use none of its types; the declaration lets
// those using directives resolve.
namespace ZenveNo.MelleFen.AuditoryElements
{
}
