// A second name for the global MessageCatalog string table (the obfuscator's, absent from the
// first commit), whose lookup it shares; 034 uses both names.
namespace BCwO82GGYeTDyF9eqla
{
    public class MessageCatalog : global::MessageCatalog
    {
    }
}
