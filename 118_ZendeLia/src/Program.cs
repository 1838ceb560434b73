using System;
using System.Windows.Forms;

namespace ZendeLia
{
    static class Program
    {
        /// <summary>
        /// The arguments are the ones the Conversion form takes, in its order: database name,
        /// folder of the existing data, data folder, keycode.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            userVars.ReadRegistry();
            Application.Run(new Conversion(args[0], args[1], args[2], args[3]));
        }
    }
}
