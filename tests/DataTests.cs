/*
 * Tests a single Data binding. Its starting value reaches each watching control on construction
 * and on each later Value assignment, and an Items binding refills a list box. A control lacking
 * the property is passed over, and a type mismatch throws.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Telneria.Reactive.Winforms.Tests
{
    public class DataTests
    {
        [Fact]
        public void WritesStartingAndEachNewValueToEveryWatchingControl()
        {
            var first = new Label();
            var second = new Label();
            var data = new Data("name", "Ada", "Text", new Observables { first, second });
            Assert.Equal(new[] { "Ada", "Ada" }, new[] { first.Text, second.Text });

            data.Value = "Grace";
            Assert.Equal(new[] { "Grace", "Grace" }, new[] { first.Text, second.Text });
        }

        [Fact]
        public void ItemsRefillsAListBox()
        {
            var list = new ListBox();
            var data = new Data("names", new object[] { "a", "b" }, "Items", new Observables { list });
            Assert.Equal(new object[] { "a", "b" }, list.Items.Cast<object>());

            data.Value = new object[] { "c" };
            Assert.Equal(new object[] { "c" }, list.Items.Cast<object>());
        }

        [Fact]
        public void ControlWithoutThePropertyIsSkipped()
        {
            var box = new CheckBox();
            // Label has no Checked property, so it is skipped and construction still sets the
            // check box.
            new Data("done", true, "Checked", new Observables { new Label(), box });
            Assert.True(box.Checked);
        }

        [Fact]
        public void WrongTypeThrowsNamingPropertyControlAndBothTypes()
        {
            var label = new Label { Name = "sizeLabel" };
            // Label.Width is an int, so building the binding with the string "wide" throws.
            var ex = Assert.Throws<Exception>(() => new Data("width", "wide", "Width", new Observables { label }));
            // StartsWith allows more text after the fixed part that names the property, the
            // control's Name and both types.
            Assert.StartsWith("The type of the property \"Width\" of observable \"sizeLabel\" is \"System.Int32\" and not \"System.String\".", ex.Message);
        }
    }
}
