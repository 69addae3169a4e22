namespace ZALNERO.Imp.ImpModuleControlInterface
{
    /// <summary>
    /// Kinds of text an instruction stage shows.
    /// </summary>
    public enum InstructionType
    {
        Custom
    }
}
