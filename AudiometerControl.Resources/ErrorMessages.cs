// A second name for the global ErrorMessages string table (the obfuscator's, absent from the first
// commit), whose lookup it shares. 045 reaches the table as Resources.ErrorMessages from this
// namespace. A global Resources would hide the Properties.Resources classes that other files
// import, so the name is given here.
namespace AudiometerControl.Resources
{
    public class ErrorMessages : global::ErrorMessages
    {
    }
}
