namespace ZenveNo.PrintWizard
{
    using System.Collections.Generic;

    /// <summary>
    /// The types and menu commands of a page element, in the order they were given.
    /// </summary>
    public class PageElementTypeCollection
    {
        private readonly List<PageElementType> types;

        public PageElementTypeCollection(params PageElementType[] types)
        {
            this.types = new List<PageElementType>(types);
        }

        public PageElementType this[int index]
        {
            get { return types[index]; }
        }

    }
}
