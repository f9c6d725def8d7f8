/*
 * Attaches to a button so that a click opens a file dialog limited to JPEG and PNG pictures. The
 * chosen path is written into the Value of the PrintSectionItem that the button is bound to.
 */
using DevExpress.Mvvm.UI.Interactivity;
using Valvovo.PosSmartDevice.Model;
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;

namespace Valvovo.PosSmartDevice.Behaviors
{
    public class FileDialogBehavior : Behavior<Button>
    {
        public string FileName { get; set; }

        protected override void OnAttached()
        {
            base.OnAttached();
            // OnDetaching removes this handler, so the button no longer holds it once the behavior
            // is detached.
            AssociatedObject.Click += OnClick;
        }

        protected override void OnDetaching()
        {
            AssociatedObject.Click -= OnClick;
        }

        void OnClick(object sender, RoutedEventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = "Select a picture";
            dlg.Filter = "All supported graphics|*.jpg;*.jpeg;*.png" + "|JPEG (*.jpg;*.jpeg)|*.jpg;*.jpeg" + "|Portable Network Graphic (*.png)|*.png";

            // If the dialog is cancelled or the button has no data context, the item stays
            // unchanged; a data context of any other type makes the cast throw.
            if (dlg.ShowDialog() == true && AssociatedObject.DataContext != null)
                ((PrintSectionItem)AssociatedObject.DataContext).Value = dlg.FileName;
        }
    }
}
