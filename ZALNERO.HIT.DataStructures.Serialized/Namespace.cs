// Callers import this namespace ("using ZALNERO.HIT.DataStructures.Serialized;") but use none of its types; the declaration
// lets those using directives resolve.
namespace ZALNERO.HIT.DataStructures.Serialized
{
}
