/*
 * User control shown during an update, whose text the dialog sets through progress reports.
 */
using System.Windows.Controls;

namespace GlenGui.UpdateHead
{
    public partial class UpdateHeadRunning : UserControl
    {
        public UpdateHeadRunning()
        {
            InitializeComponent();
        }
    }
}
