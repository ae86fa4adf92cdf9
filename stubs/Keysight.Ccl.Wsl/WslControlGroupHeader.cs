// Stand-in for WslControlGroupHeader of the maker's WPF control library Keysight.Ccl.Wsl: a GroupBox
// around one child, with Title shown as its header.
using System.Windows.Controls;

namespace Keysight.Ccl.Wsl.UI.Controls.DialogContents
{
    public class WslControlGroupHeader : GroupBox
    {
        public string Title
        {
            get => Header as string;
            set => Header = value;
        }
    }
}
