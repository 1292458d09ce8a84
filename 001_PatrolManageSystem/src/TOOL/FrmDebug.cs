using System.Windows.Forms;

namespace TOOL
{
    /// <summary>
    /// 调试窗体：only declared as a field type by the serial classes and dgvwInitialization.
    /// </summary>
    public class FrmDebug : Form
    {
    }
}
