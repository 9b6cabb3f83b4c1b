using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SYRANO.Views;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SYRANO.Tests
{
    /// <summary>
    /// Points the program's pool folder and user file at a folder of the test run's own, before
    /// anything reads them, and shows the main window as the program does.
    /// </summary>
    internal static class Sandbox
    {
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "syrano-tests-" + Guid.NewGuid().ToString("N"));

        static Sandbox()
        {
            Directory.CreateDirectory(Folder);
            AppDomain.CurrentDomain.ProcessExit += delegate { Directory.Delete(Folder, true); };
            typeof(AppConstants).GetField("POOL_DIR").SetValue(null, Path.Combine(Folder, "Triad Pools"));
            typeof(Configuration.AppUser).GetField("USER_CONFIG_PATH", BindingFlags.NonPublic | BindingFlags.Static)
                .SetValue(null, Path.Combine(Folder, "AppUser.config"));
        }

        /// <summary>
        /// The number of rows the main window opened with.
        /// </summary>
        public static int RowsAtStart { get; private set; }

        /// <summary>
        /// The main window, shown so that its rows load as they do in the program.
        /// </summary>
        public static MainView Window
        {
            get
            {
                MainView view = MainView.Instance;
                if (!view.Visible)
                {
                    view.Show();
                    Application.DoEvents();
                    RowsAtStart = view.Segments.Length;
                }
                return view;
            }
        }

        /// <summary>
        /// Calls a private member, such as an event handler, as the control's event would.
        /// </summary>
        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>
        /// The length of a phrase in ticks, 24 to the beat.
        /// </summary>
        public static int Ticks(TheoryLibrary.MTKWrapper.Phrase phrase)
        {
            return phrase.Notes.Sum(g => g[0].GetDuration());
        }

        /// <summary>
        /// Lets the window handle what is pending, such as a row's Load.
        /// </summary>
        public static void Pump()
        {
            Application.DoEvents();
        }

        /// <summary>
        /// Runs an action while capturing what it prints, waiting up to the timeout for a condition.
        /// </summary>
        public static string Capture(Action action, Func<bool> until, int timeoutMilliseconds)
        {
            TextWriter original = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(TextWriter.Synchronized(output));
            try
            {
                action();
                DateTime end = DateTime.Now.AddMilliseconds(timeoutMilliseconds);
                while (!until() && DateTime.Now < end)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                Thread.Sleep(200);
            }
            finally
            {
                Console.SetOut(original);
            }
            return output.ToString();
        }
    }
}
