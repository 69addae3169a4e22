namespace ZALNERO.VO.Common
{
    /// <summary>
    /// The camera resolutions of a protocol (stored by name; 720x576 is the default, value 0).
    /// </summary>
    public enum Resolutions
    {
        RES_720x576,
        RES_720x480,
        RES_640x480,
        RES_352x288,
        RES_320x240
    }
}
