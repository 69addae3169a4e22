namespace ZenveNo.StandardCommunication
{
    /// <summary>
    /// Bits of a command code that tell its bulk data direction: 0x4000 set, the device sends data
    /// back (for example 0x4002); 0x8000 set, data goes to the device (for example 0x8000).
    /// </summary>
    public enum CommandType
    {
        PARAMTERS = 0xC000,
        CMD_PARAMS_OUTPUT = 0x4000,
        CMD_PARAMS_INPUT = 0x8000
    }
}
