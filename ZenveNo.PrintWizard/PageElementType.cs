namespace ZenveNo.PrintWizard
{
    /// <summary>
    /// A type of a page element, or one of its menu commands.
    /// </summary>
    public class PageElementType
    {
        public PageElementType(string name, string displayName)
            : this(name, displayName, false)
        {
        }

        /// <param name="isElement">True for the entry that is the element itself rather than a
        /// menu command.</param>
        public PageElementType(string name, string displayName, bool isElement)
        {
            Name = name;
            DisplayName = displayName;
            IsElement = isElement;
        }

        public string Name { get; private set; }

        public string DisplayName { get; private set; }

        public bool IsElement { get; private set; }
    }
}
