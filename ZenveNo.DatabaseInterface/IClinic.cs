namespace ZenveNo.DatabaseInterface
{
    /// <summary>
    /// The clinic details stored in the database; every field is text.
    /// </summary>
    public interface IClinic
    {
        string UniqueId { get; }

        string Name { get; }

        string CompanyNumber { get; }

        string Address1 { get; }

        string Address2 { get; }

        string City { get; }

        string ZipCode { get; }

        string State { get; }

        string County { get; }

        /// <summary>
        /// A region name (e.g. "AT"), as RegionInfo takes it.
        /// </summary>
        string CountryId { get; }

        string Telephone { get; }

        string FaxNumber { get; }

        string Email { get; }

        string CreateDate { get; }

        string UpdateDate { get; }
    }
}
