/*
 * Builds the control from its XAML, then binds it to a PrintPriviewUCViewModel for the given print
 * design.
 */
#region using ...
using System.Windows.Controls;
using Valvovo.PosSmartDevice.Model;
using Valvovo.PosSmartDevice.ViewModel;
#endregion using ...

namespace Valvovo.PosSmartDevice.Views
{
    /// <summary>
    /// Interaction logic for PrintPreviewUserControl.xaml
    /// </summary>
    public partial class PrintPreviewUserControl : UserControl
    {
        public PrintPreviewUserControl(PrintDesign model)
        {
            this.InitializeComponent();
            this.Initialize(model);
        }

        private void Initialize(PrintDesign model)
        {
            // The view model is created only when no DataContext exists after InitializeComponent,
            // so one set in the XAML is kept.
            if (this.DataContext == null)
                this.DataContext = new PrintPriviewUCViewModel(model);
        }
    }
}
