namespace ZenveNo.PrintWizard
{
    using System;

    /// <summary>
    /// The instances of page elements printed on a page.
    /// </summary>
    public static class ElementInstance
    {
        /// <summary>
        /// One element printed: which one, of what kind, its settings and how many of its
        /// controls it has drawn.
        /// </summary>
        public class Item
        {
            public Guid Guid { get; set; }

            public Type ItemType { get; set; }

            public int Settings { get; set; }

            public int ControlIndex { get; set; }
        }
    }
}
