/*
 * Pairs a delegate with a property of a WinForms control: reading Value reruns the delegate, while
 * setting Value or Invoke writes into that property by reflection.
 */
using System;
using System.Windows.Forms;

namespace Telneria.Reactive.Winforms
{
    public class Computed<T>
    {
        Func<T> Del;
        string Key { get; set; }
        Control Control;
        string Property;
        public Computed(string name, Control control, string property, Func<T> del)
        {
            Key = name;
            Del = del;
            Control = control;
            Property = property;
        }
        public T Value
        {
            get => Del();
            // Setting leaves Del unchanged, so the next read still returns the delegate's result.
            set => Control.GetType().GetProperty(Property).SetValue(Control, value);
        }
        public void Invoke()
        {
            Control.GetType().GetProperty(Property).SetValue(Control, Del());
        }
    }
}
