using System;
using System.Windows;
using GlenGui.UpdateHead;

namespace GlenGui.Example
{
    public static class Program
    {
        /// <summary>
        /// Opens the Update Head dialog for the target named by the first argument: FPGA, else FW.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            var target = args.Length > 0 && args[0] == "FPGA"
                ? UpdateHeadDialog.UpdateTarget.FPGA
                : UpdateHeadDialog.UpdateTarget.FW;
            var app = new Application { ShutdownMode = ShutdownMode.OnExplicitShutdown };
            // Shown from Startup, so the dialog is made while the dispatcher's
            // SynchronizationContext is current; modal, so Cancel closes it.
            app.Startup += (sender, e) =>
            {
                new UpdateHeadDialog(target).ShowDialog();
                app.Shutdown();
            };
            app.Run();
        }
    }
}
