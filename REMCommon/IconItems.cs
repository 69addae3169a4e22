using System;

namespace REMCommon
{
    /// <summary>
    /// The hearing-aid icons the user can show or hide (flags); UNKNOWN marks a control that is no icon.
    /// </summary>
    [Flags]
    public enum IconItems
    {
        UNKNOWN = 0,
        BTE = 1,
        ITE = 2,
        ITC = 4,
        CIC = 8,
        RIC = 16,
        OpenFit = 32,
        All = BTE | ITE | ITC | CIC | RIC | OpenFit
    }
}
