using System.IO.Ports;
using System.Windows.Forms;

namespace PatrolManageSystem.ClassGroup
{
    /// <summary>
    /// SerialPortTool overrides disposal and the finalizer with empty bodies, so the base port
    /// cleanup does not run through them.
    /// </summary>
    class SerialPortTool:SerialPort
    {
        protected override void Dispose(bool disposing)
        {
        }

        ~SerialPortTool()
        {
        }
    }
}
