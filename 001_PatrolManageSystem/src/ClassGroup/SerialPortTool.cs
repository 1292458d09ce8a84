using System.IO.Ports;
using System.Windows.Forms;

namespace PatrolManageSystem.ClassGroup
{
    /// <summary>
    /// SerialPortTool overrides disposal and the finalizer; disposal forwards to the base port
    /// cleanup.
    /// </summary>
    class SerialPortTool:SerialPort
    {
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        ~SerialPortTool()
        {
        }
    }
}
