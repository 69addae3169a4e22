// Callers import this namespace ("using AEROAudioAdvancedEditor;") but use none of its types; the declaration lets
// those using directives resolve.
namespace AEROAudioAdvancedEditor
{
}
