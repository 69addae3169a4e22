// Stand-in for the native DSL m[i/o] engine's Venting_Correction class (namespace DSL): only the
// vent sizes part 025 passes.
namespace DSL
{
    public struct Venting_Correction
    {
        public enum STD_Venting_Size
        {
            Pediatric,
            TypeA,
            TypeC,
            TypeD,
            TypeE,
            NoVent
        }
    }
}
