/*
 * Replaces a control's child controls or list items with the elements of a runtime-typed value,
 * picking the collection to fill from the control's type name.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Telneria.Reactive.Winforms.Helper
{
    public static class Allocator
    {
        public static void To(Control control, dynamic? value)
        {
            // Null leaves existing contents untouched.
            if (value == null)
                return;

            // Only the exact class name is compared, so subclasses and other control types change
            // nothing.
            switch (control.GetType().Name)
            {
                case nameof(Control.Controls):
                case nameof(FlowLayoutPanel):
                case nameof(Panel):
                    control.Controls.Clear();
                    // The AddRange overload is bound at runtime from value's actual type.
                    control.Controls.AddRange(value);
                    break;
                case nameof(ListBox):
                    ((ListBox)control).Items.Clear();
                    ((ListBox)control).Items.AddRange(value);
                    break;
                case nameof(ComboBox):
                    ((ComboBox)control).Items.Clear();
                    ((ComboBox)control).Items.AddRange(value);
                    break;
                case nameof(CheckedListBox):
                    ((CheckedListBox)control).Items.Clear();
                    ((CheckedListBox)control).Items.AddRange(value);
                    break;
            }
        }
    }
}
