// ProtocolName.cs and SessionDate.cs import this namespace ("using ProjectInterface;") but use
// none of its types; the declaration lets those using directives resolve.
namespace ProjectInterface
{
}
