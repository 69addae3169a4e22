// Callers import this namespace ("using iULFirmware.Audio.EchoAndVoicePrompt;") but use none of its types; the declaration lets
// those using directives resolve.
namespace iULFirmware.Audio.EchoAndVoicePrompt
{
}
