namespace ZALNERO.HIT.HITCommon
{
    /// <summary>
    /// The HIT licences of the connected unit. The unit grants them when it connects; until then
    /// (and on a unit without the licence) none is held.
    /// </summary>
    public class LicenseHolder
    {
        private static readonly LicenseHolder instance = new LicenseHolder();

        private LicenseHolder()
        {
        }

        public static LicenseHolder Instance()
        {
            return instance;
        }

        /// <summary>
        /// Tests on a skull simulator (bone-anchored instruments) need this licence.
        /// </summary>
        public bool HasLicenseToSkull_Simulator { get; set; }
    }
}
