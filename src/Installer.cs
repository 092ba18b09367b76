/*
 * Small window with a status label and a progress bar, which outside code updates through its two
 * public methods as progress events arrive.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace WebInstaller
{
    public partial class Installer : Form
    {
        public Installer()
        {
            InitializeComponent();
        }

        public void ChangeLabelText(string text)
        {
            label1.Text = text;
        }

        public void DownloadProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The bar's default range is 0 to 100, and a value outside its range throws
            // ArgumentOutOfRangeException.
            progressBar1.Value = e.ProgressPercentage;
        }
    }
}
