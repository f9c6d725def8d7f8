// Stand-in for the DevExpress classes the module uses: the MVVM base classes (no WPF type here).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;

namespace DevExpress.Mvvm
{
    /// <summary>
    /// Keeps property values by name and raises PropertyChanged when a value changes.
    /// </summary>
    public abstract class BindableBase : INotifyPropertyChanged
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The stored value of the property named by <c>() => Property</c>, or default(T) when it
        /// was never set.
        /// </summary>
        protected T GetProperty<T>(Expression<Func<T>> expression)
        {
            return values.TryGetValue(GetPropertyName(expression), out object value) ? (T)value : default(T);
        }

        /// <summary>
        /// Stores the value and raises PropertyChanged; returns false and raises nothing when the
        /// value equals the stored one.
        /// </summary>
        protected bool SetProperty<T>(Expression<Func<T>> expression, T value)
        {
            string name = GetPropertyName(expression);
            T old = values.TryGetValue(name, out object stored) ? (T)stored : default(T);
            if (EqualityComparer<T>.Default.Equals(old, value))
                return false;
            values[name] = value;
            RaisePropertyChanged(name);
            return true;
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected void RaisePropertiesChanged(params string[] propertyNames)
        {
            foreach (string name in propertyNames)
                RaisePropertyChanged(name);
        }

        private static string GetPropertyName<T>(Expression<Func<T>> expression)
        {
            Expression body = expression.Body;
            if (body is UnaryExpression unary)
                body = unary.Operand;
            if (body is MemberExpression member)
                return member.Member.Name;
            throw new ArgumentException("The expression must name a property, as in () => Name.", nameof(expression));
        }
    }

    public abstract class ViewModelBase : BindableBase
    {
    }
}
