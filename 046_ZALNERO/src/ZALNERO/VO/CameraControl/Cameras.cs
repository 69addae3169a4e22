/*
 * Camera kinds selectable in the program, with one fallback value.
 */
namespace ZALNERO.VO.CameraControl
{
    public enum Cameras
    {
        /// <summary>
        /// Negative, so it never collides with the zero-based camera values.
        /// </summary>
        Unknown = -1,
        Norberel = 0,
        Dino = 1
    }
} // ZALNERO.VO.CameraControl
