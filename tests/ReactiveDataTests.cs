/*
 * Checks that ReactiveData pushes each Data's value to controls attached after the Data was built,
 * that later changes reach them, and that an unknown key yields null.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Telneria.Reactive.Winforms.Tests
{
    public class ReactiveDataTests
    {
        [Fact]
        public void GivesControlsTheStartingValueAndKeepsThemInStep()
        {
            var city = new Data("city", "Oslo", "Text", new Observables());
            var names = new Data("names", new object[] { "a", "b" }, "Items", new Observables());
            var first = new Label();
            var second = new Label();
            var list = new ListBox();
            city.Observables.AddRange(new[] { first, second });
            names.Observables.Add(list);

            // Both Data items were built with empty observables and got their controls afterwards,
            // so these starting values come from building ReactiveData.
            var rd = new ReactiveData(new[] { city, names });
            Assert.Equal(new[] { "Oslo", "Oslo" }, new[] { first.Text, second.Text });
            Assert.Equal(new object[] { "a", "b" }, list.Items.Cast<object>());

            rd["city"].Value = "Bergen";
            Assert.Equal(new[] { "Bergen", "Bergen" }, new[] { first.Text, second.Text });
            Assert.Null(rd["town"]);
        }
    }
}
