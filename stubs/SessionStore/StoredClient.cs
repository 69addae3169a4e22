// Stand-in for a client (patient) record of the external patient database (ZenveNo.DatabaseInterface.IClient).
using System;
using ZenveNo.DatabaseInterface;

namespace SessionStore
{
    /// <summary>
    /// A client of the store; FileDatabase.SaveClient writes it.
    /// </summary>
    public class StoredClient : IClient
    {
        public StoredClient(int uniqueId, DateTime createDate)
        {
            UniqueId = uniqueId;
            CreateDate = createDate;
        }

        public int UniqueId { get; private set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public DateTime BirthDate { get; set; }

        public Gender Gender { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string City { get; set; }

        public string ZipCode { get; set; }

        public string County { get; set; }

        public string Telephone1 { get; set; }

        public string Telephone2 { get; set; }

        public string PersonNumber { get; set; }

        public DateTime CreateDate { get; private set; }
    }
}
