/*
 * Runs a wizard dialog that updates a head's firmware or FPGA image. Each OK click moves the
 * content from the setup view to the id-and-path view. The next click runs the update on a
 * background task while the running view is shown, then shows the completed view with the outcome.
 * The dialog is its own DataContext, and Id and File raise PropertyChanged so bindings can follow
 * them. The background procedure reads Id and File and writes errorMessage, which the click
 * handler reads after the await.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Glen;
using Keysight.Ccl.Wsl.UI;
using Keysight.IINA.mmWave;

namespace GlenGui.UpdateHead
{
    public partial class UpdateHeadDialog : WslDialog, INotifyPropertyChanged
    {
        public enum UpdateTarget
        {
            FW,
            FPGA
        }

        /// <summary>
        /// Views are created once in the constructor and reused, and the click handler picks the
        /// next step by which one is currently shown.
        /// </summary>
        private readonly UpdateHeadRunning running;
        private readonly UpdateHeadCompleted completed;
        private readonly UpdateHeadGetIdAndPath getIdAndPath;
        private readonly IProgress<string> progress;
        private readonly UpdateTarget target;

        /// <summary>
        /// Set only by UpdateHeadProcedure on failure and read after the await, once that procedure
        /// has finished.
        /// </summary>
        private string errorMessage;

        private int id;
        public int Id
        {
            get => id;
            set => SetField(ref id, value, nameof (Id));
        }

        private string file;
        public string File
        {
            get => file;
            set => SetField(ref file, value, nameof (File));
        }

        public UpdateHeadDialog(UpdateTarget target)
        {
            this.target = target;
            InitializeComponent();
            DataContext = this;
            UpdateHeadContent.Content = new UpdateHeadSetup(target);
            running = new UpdateHeadRunning();
            getIdAndPath = new UpdateHeadGetIdAndPath();
            completed = new UpdateHeadCompleted();
            
            // Progress<T> captures the constructing thread's synchronization context, so reports
            // from the worker thread update the text on the UI thread.
            progress = new Progress<string>(s => { running.UpdateHeadRunningText.Text = s; });
        }

        private async void UpdateHeadOkButton_OnClick(object sender, RoutedEventArgs routedEventArgs)
        {
            switch (UpdateHeadContent.Content)
            {
                case UpdateHeadSetup _:
                    UpdateHeadContent.Content = getIdAndPath;
                    break;
                case UpdateHeadGetIdAndPath _:
                    UpdateHeadContent.Content = running;
                    // Both buttons stay disabled during the update, and only OK is re-enabled
                    // afterwards, so the dialog can then only be closed through OK.
                    UpdateHeadOkButton.IsEnabled = false;
                    UpdateHeadCancelButton.IsEnabled = false;
                    // LongRunning asks for a dedicated thread for the blocking hardware calls, and
                    // the await resumes on the UI thread so the controls below can be touched.
                    var procedureSuccessful = await Task.Factory.StartNew(UpdateHeadProcedure, 
                        TaskCreationOptions.LongRunning);
                    UpdateHeadOkButton.IsEnabled = true;
                    UpdateHeadContent.Content = completed;
                    
                    if (procedureSuccessful)
                    {
                        completed.UpdateHeadCompletedText.Text = "Procedure Successful!";
                    }
                    else
                    {
                        completed.UpdateHeadCompletedText.Text = $"Procedure Failed! \n {errorMessage}";
                        completed.UpdateHeadCompletedText.Foreground = (SolidColorBrush) new BrushConverter().ConvertFrom("#FFE03030");
                    }
                    break;
                // Reached from the completed view, so the third OK click closes the dialog.
                default:
                    Close();
                    break;
            }
        }

        private bool UpdateHeadProcedure()
        {
            try
            {
                progress.Report("Updating Head...");
                // An empty path is rejected before the head is opened, and the catch turns it into
                // "Failed to update head: File path cannot be empty".
                if (string.IsNullOrEmpty(File))
                {
                    throw new Exception("File path cannot be empty");
                }
                var head = new CiuHeadWrapper();
                head.OpenCiu();
                // Any target other than FPGA takes the firmware path.
                if (target == UpdateTarget.FPGA)
                {
                    head.UpdateFpga(Id, File);
                }
                else
                {
                    head.UpdateFw(Id, File);
                }
            }
            catch (Exception e)
            {
                errorMessage = "Failed to update head: " + e.Message;
                return false;
            }

            return true;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            // Returns false without notifying when the value is unchanged, so repeated assignments
            // raise no PropertyChanged.
            if (Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
    }
}
