namespace ClientFieldProviders
{
    /// <summary>
    /// The client field keys: the names stored in the field settings and matched by
    /// GetClientFieldValue.
    /// </summary>
    internal partial class ClientFieldResolver
    {
        /// <summary>Separates the segments of a field key; only the first names the field.</summary>
        public const string ClientFieldItemSeparator = "|";

        /// <summary>Field keys, indexed by ClientFieldIndex.</summary>
        public static readonly string[] FieldTranslation = new string[]
        {
            BlockDefinition.UniqueId,
            BlockDefinition.SetupElement
        };

        public enum ClientFieldIndex
        {
            UniqueId,
            IsSetupElement
        }

        public static class BlockDefinition
        {
            public const string UniqueId = "UniqueId";
            public const string FirstName = "FirstName";
            public const string LastName = "LastName";
            public const string BirthDate = "BirthDate";
            public const string Gender = "Gender";
            public const string Address1 = "Address1";
            public const string Address2 = "Address2";
            public const string City = "City";
            public const string ZipCode = "ZipCode";
            public const string County = "County";
            public const string Telephone1 = "Telephone1";
            public const string Telephone2 = "Telephone2";
            public const string PersonNumber = "PersonNumber";
            public const string CreateDate = "CreateDate";
            /// <summary>The pseudo-field that shows the setup icon.</summary>
            public const string SetupElement = "SetupElement";
        }
    }
}
