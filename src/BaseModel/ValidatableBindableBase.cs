using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Mvvm;

namespace Valvovo.PosSmartDevice.BaseModel
{
    /// <summary>
    /// BindableBase that keeps one error message per property for the views' validation.
    /// </summary>
    public class ValidatableBindableBase : BindableBase, INotifyDataErrorInfo
    {
        private readonly Dictionary<string, string> errors = new Dictionary<string, string>();

        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        public bool HasErrors => errors.Count > 0;

        public IEnumerable GetErrors(string propertyName)
        {
            return propertyName != null && errors.TryGetValue(propertyName, out var error) ? new[] { error } : Array.Empty<string>();
        }

        /// <summary>
        /// Records <paramref name="message"/> for the property when the condition fails, clears it
        /// when it holds, and returns the condition.
        /// </summary>
        public bool IsValid(bool condition, string message, string propertyName)
        {
            if (condition)
                errors.Remove(propertyName);
            else
                errors[propertyName] = message;
            ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
            return condition;
        }
    }
}
