/*
 * Empty Office2007Form shell from DotNetBar; its designer part sets the client size and name and
 * hooks the empty Load handler.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace PatrolManageSystem
{
    public partial class MDISeedFormStyle : Office2007Form
    {
        public MDISeedFormStyle()
        {
        }

        private void MDISeedFormStyle_Load(object sender, EventArgs e)
        {

        }

    }
}
