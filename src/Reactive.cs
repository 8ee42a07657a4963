/*
 * Holds a set of data items addressed by string key and re-runs every computed whenever any item
 * raises ValueChanged. Reads and writes go through the indexer or SetData, which locate an item by
 * its non-public Key property.
 */
using Telneria.Reactive.Winforms;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Telneria.Reactive.Winforms
{
    public class Reactive
    {
        public readonly Datas Datas;
        public readonly Computeds Computeds;

        public Reactive(Datas datas, Computeds computeds = null)
        {
            this.Datas = datas;
            // Subscribing only here means items added to Datas after construction are not watched.
            foreach (dynamic data in Datas) ((Data)data).ValueChanged += DataValueChanged;
            this.Computeds = computeds;
        }

        public object this[string datakey]
        {
            get
            {
                // Reflection reads each item's non-public Key and compares its string form; no
                // match gives null, so reading Value throws, and two matches make SingleOrDefault
                // throw.
                return Datas.SingleOrDefault(d => d.GetType().GetProperty("Key", BindingFlags.Instance | BindingFlags.NonPublic).GetGetMethod(nonPublic: true).Invoke(d, null).ToString() == datakey).Value;
            }
            set
            {
                Data data = Datas.SingleOrDefault(d => d.GetType().GetProperty("Key", BindingFlags.Instance | BindingFlags.NonPublic).GetGetMethod(nonPublic: true).Invoke(d, null).ToString() == datakey);
                data.Value = value;
            }
        }

        public void SetData(string key, object value)
        {
            Data data = Datas.SingleOrDefault(d => d.GetType().GetProperty("Key", BindingFlags.Instance | BindingFlags.NonPublic).GetGetMethod(nonPublic: true).Invoke(d, null).ToString() == key);
            data.Value = value;
        }

        private void DataValueChanged(object? sender, EventArgs e)
        {
            // The constructor defaults Computeds to null, and in that case value changes run
            // nothing.
            if (Computeds != null) Computeds.ForEach(c => c.Invoke());
        }
    }
}
