// The namespace ZenveNo.SymbolEditor.Utility is imported by 007's tone and alternate-tone logic but
// holds no type they use; it is declared here so that the imports stand.
namespace ZenveNo.SymbolEditor.Utility
{
}
