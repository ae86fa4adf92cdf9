// Stand-in for WslDialog of the maker's WPF control library Keysight.Ccl.Wsl: a plain Window.
using System.Windows;

namespace Keysight.Ccl.Wsl.UI
{
    public class WslDialog : Window
    {
    }
}
