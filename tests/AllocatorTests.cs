/*
 * Checks that Allocator.To replaces a panel's child controls and a combo box's items, and that
 * passing null leaves both as they were.
 */
using System.Linq;
using System.Windows.Forms;
using Telneria.Reactive.Winforms.Helper;
using Xunit;

namespace Telneria.Reactive.Winforms.Tests
{
    public class AllocatorTests
    {
        [Fact]
        public void RefillsAContainerAndAListAndNullKeepsThem()
        {
            var panel = new FlowLayoutPanel();
            panel.Controls.Add(new Label());
            var button = new Button();
            // The label added above must be gone, leaving the button as the single child.
            Allocator.To(panel, new Control[] { button });
            Assert.Same(button, Assert.Single(panel.Controls.Cast<Control>()));

            var combo = new ComboBox();
            combo.Items.Add("old");
            Allocator.To(combo, new object[] { "x", "y" });
            Assert.Equal(new object[] { "x", "y" }, combo.Items.Cast<object>());

            // Null input changes neither kind of target.
            Allocator.To(panel, null);
            Allocator.To(combo, null);
            Assert.Same(button, Assert.Single(panel.Controls.Cast<Control>()));
            Assert.Equal(new object[] { "x", "y" }, combo.Items.Cast<object>());
        }
    }
}
