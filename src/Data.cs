/*
 * Holds one named value and pushes it into a property of every control in an Observables
 * collection when the value changes. Setting Value stores the new object and calls update, which
 * writes "Items" and "Controls" through Allocator.To and any other property through reflection by
 * name, then raises ValueChanged.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Telneria.Reactive.Winforms.Helper;

namespace Telneria.Reactive.Winforms
{
    public class Data
    {
        object item = default;

        public event EventHandler ValueChanged;

        private void update()
        {
            if (Observables != null)
            {
                foreach (Control controlItem in Observables)
                {
                    var propertyData = item;
                    string propertyName = Property;
                    // A null value writes nothing to the controls, but ValueChanged is still
                    // raised below.
                    if (propertyData != null)
                    {
                        if(propertyName == "Items" || propertyName == "Controls")
                        {
                            Allocator.To(controlItem, propertyData);
                        } else
                        {
                            try
                            {
                                var propinfo = controlItem.GetType().GetProperty(propertyName);
                                // If the control has no property of that name, propinfo is null
                                // and the write is skipped without error.
                                propinfo?.SetValue(controlItem, propertyData);
                            }
                            catch (Exception ex)
                            {
                                throw new Exception($"The type of the property \"{propertyName}\" of observable \"{controlItem.Name}\" is \"{controlItem.GetType().GetProperty(propertyName).PropertyType.FullName}\" and not \"{propertyData.GetType().FullName}\".\n{ex.Message}");
                            }
                        }
                    }
                }
            }
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        internal string Key { get; set; }

        public Data(string dataName, object value, string property, Observables controls)
        {
            Key = dataName;
            Property = property;
            Observables = controls;
            // Assigned last so that update already sees Property and Observables on the first
            // write.
            Value = value;
        }

        public string Property { get; set; }

        public object Value 
        {
            get
            { 
                return item; 
            }
            set
            {
                // This compares object references, so assigning a boxed 5 twice counts as a change
                // each time and updates again.
                if(item != value) 
                {
                    item = value;
                    update();
                }
            }
        }

        public Observables Observables { get; set; }

        public Data GetDataWithType()
        {
            return this;
        }
    }
}
