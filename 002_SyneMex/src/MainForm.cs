using System.Windows.Forms;

namespace SyneMex
{
    /// <summary>
    /// 选型主窗口
    /// </summary>
    public class MainForm : Form
    {
        private readonly string dataFile;
        private readonly string refpropDirectory;

        public MainForm(string dataFile, string refpropDirectory)
        {
            this.dataFile = dataFile;
            this.refpropDirectory = refpropDirectory;
            Text = "SyneMex";
        }
    }
}
