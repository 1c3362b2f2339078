/*
 * Starts the application after a licence check. On any non-zero RegisterOp.InitRegedit state it
 * writes the message to stderr, shows it in a message box and exits. Otherwise it opens MainForm
 * on SyneMex.xml in the base directory, which also serves as refpropDirectory.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SyneMex.Common;

namespace SyneMex
{
    static class Program
    {
        /// <summary>
        /// 程序入口: 注册信息检查通过后打开选型主窗口
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Called before any window is created; its return value is not used here.
            GlobalConst.isEnglish();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            int state = RegisterOp.InitRegedit();
            if (state != 0)
            {
                Console.Error.WriteLine(LicenceMessage(state));
                MessageBox.Show(LicenceMessage(state), "SyneMex", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            Application.Run(new MainForm(Path.Combine(baseDir, "SyneMex.xml"), baseDir));
        }

        /// <summary>
        /// InitRegedit 的返回值说明: 1 未注册, 2 序列号无效, 3 已过期
        /// </summary>
        private static string LicenceMessage(int state)
        {
            // An unknown state falls to the default message with its number, so 4 gives "Licence
            // check failed (4).".
            switch (state)
            {
                case 1: return "No licence is stored on this machine.";
                case 2: return "The stored serial number is not valid.";
                case 3: return "The licence has expired.";
                default: return "Licence check failed (" + state + ").";
            }
        }
    }
}
