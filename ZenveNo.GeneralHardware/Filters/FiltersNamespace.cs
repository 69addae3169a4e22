// 029's CalibrationBase imports ZenveNo.GeneralHardware.Filters but uses no type from it, and no
// file of the repo holds one; the namespace is declared empty so the import resolves.
namespace ZenveNo.GeneralHardware.Filters
{
}
