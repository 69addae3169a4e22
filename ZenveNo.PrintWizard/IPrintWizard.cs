namespace ZenveNo.PrintWizard
{
    /// <summary>
    /// The suite's print wizard, as a module reaches it through ISuiteLogic.GetInterface.
    /// </summary>
    public interface IPrintWizard
    {
        /// <summary>
        /// Returns the file of the print template with the given id, or an empty string when
        /// there is none.
        /// </summary>
        string GetTemplate(string id);

        /// <summary>
        /// Stores a print template given as the text of its file, e.g. one imported with a protocol.
        /// </summary>
        void AddTemplate(string template);
    }
}
