using System.Windows.Forms;
using ZALNERO.VO.Data;

namespace ZALNERO.VO.VOUIControls
{
    /// <summary>
    /// A capture of the thumbnail strip was clicked (null: an empty place).
    /// </summary>
    public delegate void OnMouseClick(MouseButtons button, TestData data);
}
