/*
 * Entry point of a Windows Forms application. It turns on visual styles, routes unhandled
 * UI-thread exceptions to a dialog, then runs the singleton MainView maximized until it closes.
 * AppConstants gathers file names, extensions, dialog filter strings and default values used
 * across the program.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using SYRANO.Configuration;
using SYRANO.Controls;
using SYRANO.Views;

namespace SYRANO
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            // This must run before the first window is created, which is why it comes before
            // MainView.Instance is touched.
            Application.SetCompatibleTextRenderingDefault(false);
            // Mono ends the program on an exception in an event handler; .NET shows this dialog
            // and goes on, so a view that fails to open leaves the main window working.
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            MainView view = MainView.Instance;

            view.WindowState = FormWindowState.Maximized;
            Application.Run(view);
        }

        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // The dialog shows the exception; choosing Abort exits, while any other choice returns
            // and the message loop keeps running.
            using (ThreadExceptionDialog dialog = new ThreadExceptionDialog(e.Exception))
            {
                if (dialog.ShowDialog() == DialogResult.Abort) Application.Exit();
            }
        }
    }

    internal static class AppConstants
    {
        public const string ASSEMBLY_NAME = "SYRANO";
        public const string LICENSE_FILE = "user.bin";
        public const string PROJECT_EXTENSION = "rnd";
        public const string PROJECT_TITLE = "Syntonic Random Music Generator";
        /// <summary>
        /// Concatenated at compile time into "(*.rnd) | *.rnd": a description part and a pattern
        /// part, separated by the bar.
        /// </summary>
        public const string PROJECT_FILTER = "(*." + PROJECT_EXTENSION + ") | *." + PROJECT_EXTENSION;
        public const string POOL_EXTENSION = "tpl";
        public const string POOL_FILTER = "(*." + POOL_EXTENSION + ") | *." + POOL_EXTENSION;
        public const string MIDI_FILTER = "(*.mid) | *.mid";
        public const string DIRECTORY_DELIMITER = "\\";
        public const string ERROR_CAPTION = "";
        public const int BPM_DEFAULT = 120;
        public const int PROGRAM_DEFAULT = 1;
        public const int OCTAVE_DEFAULT = 4;
        /// <summary>
        /// Computed once when AppConstants is first used: the executable's folder plus the "Triad
        /// Pools" subfolder.
        /// </summary>
        public static readonly string POOL_DIR = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + DIRECTORY_DELIMITER + "Triad Pools";

        public static readonly System.Drawing.Color COLOR_SEGMENT_DEFAULT = System.Drawing.Color.GhostWhite;
    }
}
