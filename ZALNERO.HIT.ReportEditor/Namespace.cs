// Callers import this namespace ("using ZALNERO.HIT.ReportEditor;") but use none of its types; the declaration
// lets those using directives resolve.
namespace ZALNERO.HIT.ReportEditor
{
}
