// Stand-in for the DevExpress classes the module uses: the window, the button and the theme name.
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Core
{
    public class DXWindow : Window
    {
    }

    public class SimpleButton : Button
    {
    }
}
