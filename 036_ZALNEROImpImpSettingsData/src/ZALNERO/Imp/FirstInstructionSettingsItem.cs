/*
 * Holds one instruction-stage setting (instruction type, text and a user-default flag), builds a
 * factory default instance, and compares itself with another instance field by field. The
 * comparison reports a mismatch only by throwing, and its messages treat this object's values as
 * the ones imported from xml.
 */
namespace ZALNERO.Imp
{
    using ZALNERO.Imp.ImpModuleControlInterface;
    using System;
    using System.Linq;

    /// <summary>
    /// Этап "Инструкция" - экземпляр
    /// </summary>
    public class FirstInstructionSettingsItem : IInstructionModuleSettingsItem
    {
        public InstructionType Type { get; set; }

        public string InstructionText { get; set; }

        public bool IsUserDefault { get; set; }

        /// <summary>
        /// Builds a new instance each call and leaves this one unchanged; IsUserDefault keeps its
        /// default of false.
        /// </summary>
        public FirstInstructionSettingsItem GetDefaultImpFactorySettingsItem()
        {
            return new FirstInstructionSettingsItem()
            {
                Type = InstructionType.Custom,
                InstructionText = "Не задано"
            };
        }

        /// <summary>
        /// Returns normally when all fields match; a caller learns of a difference only from the
        /// exception, raised at the first differing field in the order text, type, flag.
        /// </summary>
        public void IsEquals(FirstInstructionSettingsItem secondObject)
        {
            if(secondObject == null)
            {
                throw new Exception("Tried to compare FirstInstructionSettingsItem with null object.");
            }

            // String inequality here is ordinal and case-sensitive, and two null texts count as
            // equal.
            if(secondObject.InstructionText != InstructionText)
            {
                throw new Exception(string.Format("InstructionText field has different values in FirstInstructionSettingsItem." +
                    " Imported value from xml: {0} \n Value read from other object: {1}.",
                    InstructionText, secondObject.InstructionText));
            }

            if (secondObject.Type != Type)
            {
                throw new Exception(string.Format(
                    "Type field has different values in FirstInstructionSettingsItem." +
                    "Imported value from xml: {0}, value through new object: {1}",
                    Type.ToString(), secondObject.Type.ToString()));
            }
            if (secondObject.IsUserDefault != IsUserDefault)
            {
                throw new Exception(string.Format(
                    "IsUserDefault field has different values in FirstInstructionSettingsItem." +
                    "Imported value from xml: {0}, value through new object: {1}",
                    IsUserDefault, secondObject.IsUserDefault));
            }
        }
    }
}
