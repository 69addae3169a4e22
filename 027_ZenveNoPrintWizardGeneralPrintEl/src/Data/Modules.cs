namespace ZenveNo.PrintWizard.GeneralPrintElements.Data
{
    using System;

    /// <summary>
    /// The suite's modules as flags, for the module filter of the session elements. The names
    /// are those of the module selector's check box tags; AUD, HIT, REM and VO are the modules of
    /// the same names in ZenveNo.DatabaseInterface.ModuleId.
    /// </summary>
    [Flags]
    public enum Modules
    {
        Undefined = 0,
        AUD = 1,
        IMP = 2,
        HIT = 4,
        REM = 8,
        VO = 16,
        ABRIS = 32,
        DPOAE = 64,
        TEOAE = 128
    }
}
