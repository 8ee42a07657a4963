/*
 * Drives the example form end to end: checks its starting texts and list items, clicks the button,
 * then checks that the shared state and every bound control hold the new values.
 */
using System.Linq;
using System.Windows.Forms;
using Example;
using Xunit;

namespace Telneria.Reactive.Winforms.Tests
{
    public class ExampleFormTests
    {
        [Fact]
        public void TheFormsButtonChangesItsSharedState()
        {
            using (var form = new ExampleForm())
            {
                form.Show();
                // The form's only direct child is the flow panel, whose controls keep their
                // AddRange order.
                var controls = form.Controls[0].Controls;
                Assert.Equal(new[] { "Ada", "Hello Ada" }, new[] { controls[0].Text, controls[1].Text });
                Assert.Equal(new object[] { "apple", "pear" }, ((ListBox)controls[2]).Items.Cast<object>());

                ((Button)controls[3]).PerformClick();
                Assert.Equal("Grace", ((IReactive)form).Reactive["name"]);
                Assert.Equal(new[] { "Grace", "Hello Grace" }, new[] { controls[0].Text, controls[1].Text });
                Assert.Equal(new object[] { "plum", "fig", "kiwi" }, ((ListBox)controls[2]).Items.Cast<object>());
            }
        }
    }
}
