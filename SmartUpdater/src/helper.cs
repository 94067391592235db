using System;
using System.Windows.Forms;

namespace SmartUpdater
{
    public partial class helper : Form
    {
        public helper()
        {
            InitializeComponent();
            label_usage.Text = "Usage:\n\n"
                + "  SmartUpdater.exe PROGRAM.exe\n"
                + "      checks the update server for a newer version of PROGRAM.exe,\n"
                + "      downloads its files and restarts it.\n\n"
                + "  SmartUpdater.exe PROGRAM.exe check\n"
                + "      the same, and tells when PROGRAM.exe is the latest version.\n\n"
                + "The update servers are read from SmartUpdater.ini beside SmartUpdater.exe:\n"
                + "  [Server]\n  Server1=http://server/path/\n  Server2=http://mirror/path/";
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
