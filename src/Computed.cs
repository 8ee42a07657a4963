using System;
using System.Windows.Forms;

namespace Telneria.Reactive.Winforms
{
    public class Computed<T>
    {
        Func<T> Del;
        string Key { get; set; }
        Control Allocator;
        string Property;
        public Computed(string name, Control allocator, string property, Func<T> del)
        {
            Key = name;
            Del = del;
            Allocator = allocator;
            Property = property;
        }
        public T Value
        {
            get => Del();
            set => Allocator.GetType().GetProperty(Property).SetValue(Allocator, value);
        }
        public void Invoke()
        {
            // The property is found by name on each call, and del runs again each time. An unknown
            // property name gives null, so SetValue then throws. A result that does not fit the
            // property type also throws.
            Allocator.GetType().GetProperty(Property).SetValue(Allocator, Del());
        }
    }
}
