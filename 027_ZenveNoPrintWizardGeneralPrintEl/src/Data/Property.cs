namespace ZenveNo.PrintWizard.GeneralPrintElements.Data
{
    /// <summary>
    /// A client or clinic field: its key, label, value and whether it is shown. ToString gives the
    /// key, which is what the selected and sorted field lists store.
    /// </summary>
    public class Property : IProperty
    {
        public Property(string name, string displayName, object value, PropertyType type)
        {
            Name = name;
            DisplayName = displayName;
            Value = value;
            Type = type;
        }

        public Property(string name, string displayName, object value, PropertyType type, bool isGenerated)
            : this(name, displayName, value, type)
        {
            IsGenerated = isGenerated;
        }

        public string Name { get; private set; }

        /// <summary>The label printed before the value.</summary>
        public string DisplayName { get; private set; }

        /// <summary>A string, or an Image for PropertyType.Image.</summary>
        public object Value { get; private set; }

        public PropertyType Type { get; private set; }

        /// <summary>True when the field had no label of its own.</summary>
        public bool IsGenerated { get; set; }

        /// <summary>The label the user typed for the field in the field selector.</summary>
        public string DisplayOveride { get; set; }

        /// <summary>True when the field is among the selected fields.</summary>
        public bool IsChecked { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
