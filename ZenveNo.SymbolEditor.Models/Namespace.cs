// The namespace ZenveNo.SymbolEditor.Models is imported by 043's SymbolExporter but
// holds no type it uses; it is declared here so that the imports stand.
namespace ZenveNo.SymbolEditor.Models
{
}
