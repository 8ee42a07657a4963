/*
 * Finds Computed items by name: the indexer reads each item's non-public Key property by
 * reflection and forwards get or set to the matching item's Value.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Telneria.Reactive.Winforms
{
    public class Computeds : List<dynamic>
    {
        public dynamic this[string datakey]
        {
            // Duplicate keys make SingleOrDefault throw; with no match it returns null, and
            // accessing Value on null throws.
            get => this.SingleOrDefault(d => d.GetType().GetProperty("Key", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetGetMethod(nonPublic: true).Invoke(d, null).ToString() == datakey).Value;
            set => this.SingleOrDefault(d => d.GetType().GetProperty("Key", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetGetMethod(nonPublic: true).Invoke(d, null).ToString() == datakey).Value = value;
        }
    }
}
