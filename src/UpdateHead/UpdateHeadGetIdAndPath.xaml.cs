/*
 * Lets the user pick an update file and copies its path into the text box.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;

namespace GlenGui.UpdateHead
{
    public partial class UpdateHeadGetIdAndPath : UserControl
    {
        public UpdateHeadGetIdAndPath()
        {
            InitializeComponent();
        }

        private void SelectFileButton_OnClick(object sender, RoutedEventArgs e)
        {
            var ofd = new OpenFileDialog();
            // ShowDialog returns a nullable bool, so cancelling (false) or null leaves the text
            // box unchanged.
            if (ofd.ShowDialog() == true)
            {
                FileTextBox.Text = ofd.FileName;
            }
        }
    }
}
