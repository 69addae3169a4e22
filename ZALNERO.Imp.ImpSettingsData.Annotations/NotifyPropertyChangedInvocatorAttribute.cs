namespace ZALNERO.Imp.ImpSettingsData.Annotations
{
    using System;

    /// <summary>
    /// Marks a method that raises PropertyChanged for the property name it is given (a hint for
    /// code analysis; it changes nothing at run time).
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class NotifyPropertyChangedInvocatorAttribute : Attribute
    {
    }
}
