// Callers import this namespace ("using ZenveNo.GeneralHardware.HardwareMethods.DataAquisitionCardMethods;")
// but use none of its types; the declaration lets those using directives resolve.
namespace ZenveNo.GeneralHardware.HardwareMethods.DataAquisitionCardMethods
{
}
