using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.VO.CameraControl
{
    /// <summary>
    /// The ear side the camera views show before a capture tells its own.
    /// </summary>
    public static class ViewSides
    {
        private static EarSide earside = EarSide.Left;

        public static EarSide Earside
        {
            get { return earside; }
            set { earside = value; }
        }
    }
}
