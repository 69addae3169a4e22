// Stand-in for the clinic record of the external patient database (ZenveNo.DatabaseInterface.IClinic).
using ZenveNo.DatabaseInterface;

namespace SessionStore
{
    /// <summary>
    /// The clinic details read from the store's Clinic.xml.
    /// </summary>
    public class StoredClinic : IClinic
    {
        public string UniqueId { get; set; }

        public string Name { get; set; }

        public string CompanyNumber { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string City { get; set; }

        public string ZipCode { get; set; }

        public string State { get; set; }

        public string County { get; set; }

        public string CountryId { get; set; }

        public string Telephone { get; set; }

        public string FaxNumber { get; set; }

        public string Email { get; set; }

        public string CreateDate { get; set; }

        public string UpdateDate { get; set; }
    }
}
