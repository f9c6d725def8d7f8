/*
 * Window that passes itself to a new PrintDesignManagerViewModel and uses that view model as its
 * DataContext once the XAML has loaded.
 */
using Valvovo.PosSmartDevice.Data;
using Valvovo.PosSmartDevice.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace Valvovo.PosSmartDevice.Views
{
    /// <summary>
    /// Interaction logic for PrintDesignManagerWindow.xaml
    /// </summary>
    public partial class PrintDesignManagerWindow
    {
        public PrintDesignManagerWindow()
        {
            InitializeComponent();
            DataContext = new PrintDesignManagerViewModel(this);
        }
    }
}
