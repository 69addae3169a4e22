using System.Windows.Forms;

namespace ZALNERO.VO.Common
{
    /// <summary>
    /// Cursors kept as embedded resources of the module (ZALNERO.VO.Common.&lt;file name&gt;).
    /// </summary>
    public static class CursorsEmbedded
    {
        public static Cursor Load(string fileName)
        {
            return new Cursor(typeof(CursorsEmbedded).Assembly.GetManifestResourceStream("ZALNERO.VO.Common." + fileName));
        }
    }
}
