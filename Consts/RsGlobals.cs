namespace Consts
{
    /// <summary>
    /// Values the suite's modules share.
    /// </summary>
    public static class RsGlobals
    {
        /// <summary>
        /// Joins the parts of a client's information in one string: the recovery dialog (005
        /// RecoveryManger) splits it again on character 0x10.
        /// </summary>
        public const string Separator = "\x0010";
    }
}
