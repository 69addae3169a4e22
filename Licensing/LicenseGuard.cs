// Stands in for the string table that the obfuscator put in the part's own assembly and that no
// file of the first commit holds (used by 028). The hidden strings are not decoded: every lookup
// returns a neutral placeholder made of the class name and the key, e.g. "LicenseGuard_2094".
namespace Licensing
{
    public static class LicenseGuard
    {
        public static string DecryptString(int offset)
        {
            return "LicenseGuard_" + offset;
        }
    }
}
