/*
 * Builds the debug view from the window's text boxes, hands it and this window to TIMain, gives it
 * the practice system's process id from the first command-line argument and this process's own id,
 * logs a failed .NET check, then starts the pipe server.
 */
using RALNOTOR.ServiceClasses;
using System;
using System.Diagnostics;
using System.Windows;

namespace RALNOTOR
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public delegate void ShowForm(bool ShowMain);
        public MainWindow()
        {
            InitializeComponent();
            
            TIDebug debug = new TIDebug(CommonPipeBox, CommandBox, IncomingDataBox, OutgoingDataBox, ExceptionBox, SubscriptionBox, CardsBox, CommonAppBox);
            TIMain main = new TIMain(debug, this);

            // The practice system passes its own process id; pipe and event names and the shutdown watch use it.
            string[] args = Environment.GetCommandLineArgs();
            if (args.Length > 1)
            {
                // A non-numeric argument makes int.Parse throw inside the window constructor.
                main.VellaliaProcessId = int.Parse(args[1]);
            }
            main.MyProcessId = Process.GetCurrentProcess().Id;

            int dotNetVersion;
            if (!main.CheckDotNetVersion(out dotNetVersion))
            {
                debug.AddDebug(DebugType.CommonApp, ".NET Framework release " + dotNetVersion + " is too old, 4.6.1 or newer is required.");
            }

            main.StartPipe();
        }

        /// <summary>
        /// Target of TIMain's ShowForm delegate, run on the UI thread; true shows and brings the
        /// window forward, false hides it.
        /// </summary>
        public void Show(bool ShowMain)
        {
            if (ShowMain)
            {
                Show();
                Activate();
            }
            else
            {
                Hide();
            }
        }
    }
}
