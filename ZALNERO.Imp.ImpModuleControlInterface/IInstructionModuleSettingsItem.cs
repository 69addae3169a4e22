namespace ZALNERO.Imp.ImpModuleControlInterface
{
    /// <summary>
    /// One instruction stage setting: the kind of instruction and its text.
    /// </summary>
    public interface IInstructionModuleSettingsItem
    {
        InstructionType Type { get; set; }

        string InstructionText { get; set; }

        bool IsUserDefault { get; set; }
    }
}
