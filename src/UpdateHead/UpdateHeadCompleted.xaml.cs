using System.Windows.Controls;

namespace GlenGui.UpdateHead
{
    public partial class UpdateHeadCompleted : UserControl
    {
        /// <summary>
        /// The last view; the dialog writes the procedure's result into its text.
        /// </summary>
        public UpdateHeadCompleted()
        {
            InitializeComponent();
        }
    }
}
