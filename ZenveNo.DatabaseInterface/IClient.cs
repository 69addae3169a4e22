using System;

namespace ZenveNo.DatabaseInterface
{
    /// <summary>
    /// A client (patient) of the database.
    /// </summary>
    public interface IClient
    {
        int UniqueId { get; }

        /// <summary>
        /// Only FirstName and LastName can be set through this interface. Every other member is
        /// read-only.
        /// </summary>
        string FirstName { get; set; }

        string LastName { get; set; }

        DateTime BirthDate { get; }

        Gender Gender { get; }

        string Address1 { get; }

        string Address2 { get; }

        string City { get; }

        string ZipCode { get; }

        string County { get; }

        string Telephone1 { get; }

        string Telephone2 { get; }

        string PersonNumber { get; }

        DateTime CreateDate { get; }
    }
}
