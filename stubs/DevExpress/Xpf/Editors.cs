// Stand-in for the DevExpress classes the module uses: the combo box and date editors.
using System;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Editors
{
    public delegate void EditValueChangedEventHandler(object sender, EditValueChangedEventArgs e);

    public class EditValueChangedEventArgs : EventArgs
    {
        public EditValueChangedEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; }

        public object NewValue { get; }
    }

    /// <summary>
    /// A ComboBox whose EditValue follows SelectedValue both ways (the selected item itself when no
    /// ValueMember is set).
    /// </summary>
    public class ComboBoxEdit : ComboBox
    {
        public static readonly DependencyProperty EditValueProperty = DependencyProperty.Register(
            nameof(EditValue), typeof(object), typeof(ComboBoxEdit),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnEditValueChanged));

        private bool syncing;

        public object EditValue
        {
            get { return GetValue(EditValueProperty); }
            set { SetValue(EditValueProperty, value); }
        }

        /// <summary>The item property shown for each item.</summary>
        public string DisplayMember
        {
            get { return DisplayMemberPath; }
            set { DisplayMemberPath = value; }
        }

        /// <summary>The item property that EditValue holds.</summary>
        public string ValueMember
        {
            get { return SelectedValuePath; }
            set { SelectedValuePath = value; }
        }

        /// <summary>Raised after every change of the selection.</summary>
        public event RoutedEventHandler SelectedIndexChanged;

        /// <summary>Raised after every change of EditValue, once the selection matches it.</summary>
        public event EditValueChangedEventHandler EditValueChanged;

        private static void OnEditValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var box = (ComboBoxEdit)d;
            if (!box.syncing)
            {
                box.syncing = true;
                box.SetCurrentValue(SelectedValueProperty, e.NewValue);
                box.syncing = false;
            }
            box.EditValueChanged?.Invoke(box, new EditValueChangedEventArgs(e.OldValue, e.NewValue));
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            if (!syncing)
            {
                syncing = true;
                SetCurrentValue(EditValueProperty, SelectedValue);
                syncing = false;
            }
            base.OnSelectionChanged(e);
            SelectedIndexChanged?.Invoke(this, new RoutedEventArgs());
        }
    }

    /// <summary>A DatePicker whose DateTime follows SelectedDate both ways.</summary>
    public class DateEdit : DatePicker
    {
        public static readonly DependencyProperty DateTimeProperty = DependencyProperty.Register(
            nameof(DateTime), typeof(DateTime), typeof(DateEdit),
            new FrameworkPropertyMetadata(default(DateTime), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                (d, e) => d.SetCurrentValue(SelectedDateProperty, (DateTime?)(DateTime)e.NewValue)));

        public DateTime DateTime
        {
            get { return (DateTime)GetValue(DateTimeProperty); }
            set { SetValue(DateTimeProperty, value); }
        }

        protected override void OnSelectedDateChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectedDateChanged(e);
            if (SelectedDate.HasValue)
                SetCurrentValue(DateTimeProperty, SelectedDate.Value);
        }
    }
}
