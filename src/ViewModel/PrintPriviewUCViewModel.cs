/*
 * Holds the print design shown in the preview control. The constructor stores the given design,
 * and PreviewModel raises change notifications for binding.
 */
using Valvovo.PosSmartDevice.Model;
using DevExpress.Mvvm.DataAnnotations;

namespace Valvovo.PosSmartDevice.ViewModel
{
    [POCOViewModel]
    public class PrintPriviewUCViewModel : WindowViewModelBase
    {
        public PrintDesign PreviewModel
        {
            get { return GetProperty(() => PreviewModel); }
            set { SetProperty(() => PreviewModel, value); }
        }

        public PrintPriviewUCViewModel(PrintDesign model)
        {
            PreviewModel = model;
        }
    }
}
