using System;
using System.IO;
using System.Windows.Forms;

namespace RobotBehaviourEditor
{
    /// <summary>
    /// The program's start
    /// </summary>
    public static class Program
    {
        private static Settings config;

        /// <summary>
        /// Settings of the application
        /// </summary>
        public static Settings Config
        {
            get { return config; }
            set { config = value; }
        }

        /// <summary>
        /// Reads the settings beside the program and opens the main window.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Config = Settings.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings.xml"));
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
