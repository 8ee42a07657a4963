/*
 * Pushes each Data item's Value onto every control in its Observables, both at construction and on
 * each ValueChanged, by writing to the control member named by Property.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using Telneria.Reactive.Winforms.Helper;
using System.Linq;

namespace Telneria.Reactive.Winforms
{
    public class ReactiveData
    {
        /// <summary>
        /// Kept only so the indexer can look items up by key.
        /// </summary>
        private Data[] Datas;
        public ReactiveData(Data[] datas)
        {
            Datas = datas;
            foreach(Data data in datas)
            {
                data.ValueChanged += DataValueChanged;
                // Every watching control gets the starting value at construction instead of
                // waiting for the first real change.
                DataValueChanged(data, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Returns the first Data whose Key matches, or null when none does.
        /// </summary>
        public Data this[string datakey] => Datas.FirstOrDefault(d => d.Key == datakey);
        private void DataValueChanged(object sender, EventArgs e)
        {
            if(((Data)sender).Observables != null)
            {
                foreach(Control control in ((Data)sender).Observables)
                {
                    object value = ((Data)sender).Value;
                    string pname = ((Data)sender).Property;
                    PropertyInfo prop;
                    switch (pname)
                    {
                        // These two names are passed to Allocator.To instead of reflection, and
                        // continue skips the property lookup below.
                        case "Items":
                        case "Controls":
                            Allocator.To(control, value);
                            continue;
                    }
                    // A control whose type lacks the named property is left unchanged.
                    if((prop = control.GetType().GetProperty(pname)) != null)
                        prop.SetValue(control, value);
                }
            }
        }
    }
}
