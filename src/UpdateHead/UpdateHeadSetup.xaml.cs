using System.Windows.Controls;

namespace GlenGui.UpdateHead
{
    public partial class UpdateHeadSetup : UserControl
    {
        /// <summary>
        /// The first view: tells which of the head's targets the dialog updates.
        /// </summary>
        public UpdateHeadSetup(UpdateHeadDialog.UpdateTarget target)
        {
            InitializeComponent();
            UpdateHeadSetupText.Text = $"This procedure updates the {target} of one head. Press Next to enter the head ID and the file.";
        }
    }
}
