// Stand-in for the DevExpress classes the module uses: the command that view models expose.
using System;
using System.Windows.Input;

namespace DevExpress.Mvvm
{
    /// <summary>
    /// Runs an action; CanExecute asks the optional predicate. CanExecuteChanged is raised by
    /// RaiseCanExecuteChanged and, on Windows, whenever WPF re-queries its commands.
    /// </summary>
    public class DelegateCommand : ICommand
    {
        private readonly Action execute;
        private readonly Func<bool> canExecute;
        private EventHandler canExecuteChanged;
        private EventHandler requeryHandler;

        public DelegateCommand(Action execute) : this(execute, null)
        {
        }

        public DelegateCommand(Action execute, Func<bool> canExecute)
        {
            this.execute = execute ?? throw new ArgumentNullException(nameof(execute));
            this.canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            add
            {
                canExecuteChanged += value;
                // WPF's re-query is joined only when someone listens, so that the class loads no
                // WPF type where WPF is absent.
                if (requeryHandler == null && OperatingSystem.IsWindows())
                    requeryHandler = WpfRequery.Listen(RaiseCanExecuteChanged);
            }
            remove { canExecuteChanged -= value; }
        }

        public bool CanExecute(object parameter)
        {
            return canExecute == null || canExecute();
        }

        public void Execute(object parameter)
        {
            if (CanExecute(parameter))
                execute();
        }

        public void RaiseCanExecuteChanged()
        {
            canExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    internal static class WpfRequery
    {
        /// <summary>
        /// Subscribes to CommandManager.RequerySuggested. WPF holds that handler weakly, so the
        /// returned delegate must be kept by the caller.
        /// </summary>
        public static EventHandler Listen(Action raise)
        {
            EventHandler handler = (sender, e) => raise();
            CommandManager.RequerySuggested += handler;
            return handler;
        }
    }
}
