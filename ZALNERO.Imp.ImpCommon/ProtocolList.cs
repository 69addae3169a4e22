namespace ZALNERO.Imp.ImpCommon
{
    /// <summary>
    /// Names in the protocol files. A file's root holds the Protocol elements and, in the
    /// user's file, an OtherSettings element with the sort list, the last chosen protocol, the
    /// list of protocol ids and the list of hidden protocol ids; the node names are paths from
    /// the root.
    /// </summary>
    public static class ProtocolList
    {
        /// <summary>
        /// Written as the version of a new protocol file.
        /// </summary>
        public const string ListName = "ProtocolList";

        public const string SortNode = "OtherSettings/SortList";
        public const string SortChild = "Guid";
        public const string SettingNode = "OtherSettings/LastProtocol";
        public const string ProcotolsNode = "OtherSettings/Protocols";
        public const string Protocol = "Protocol";
        public const string HiddenSettingNode = "OtherSettings/HiddenProtocols";
        public const string HiddenSettingChild = "Guid";
    }
}
