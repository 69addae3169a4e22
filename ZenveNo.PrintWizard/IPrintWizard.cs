namespace ZenveNo.PrintWizard
{
    /// <summary>
    /// The suite's print wizard, as a module reaches it through ISuiteLogic.GetInterface.
    /// </summary>
    public interface IPrintWizard
    {
        /// <summary>
        /// Returns the name of the print template with the given id.
        /// </summary>
        string GetTemplate(string id);
    }
}
