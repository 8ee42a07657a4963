/*
 * Tests Reactive with computeds. A computed is read and written through the Computeds indexer, and
 * every computed re-runs after each data change, once that data's controls hold the new value.
 */
using System.Windows.Forms;
using Xunit;

namespace Telneria.Reactive.Winforms.Tests
{
    public class ReactiveTests
    {
        [Fact]
        public void ComputedsReadsAComputedsValueAndSetsItsControl()
        {
            var total = new Label();
            // Declared before assignment so the lambda can capture reactive and read the price
            // through it.
            Reactive reactive = null;
            reactive = new Reactive(
                new Datas { new Data("price", "1", "Text", new Observables()) },
                new Computeds { new Computed<string>("total", total, "Text", () => (int.Parse((string)reactive["price"]) * 3).ToString()) });

            reactive["price"] = "5";
            // A price of 5 times 3 gives "15".
            Assert.Equal("15", (string)reactive.Computeds["total"]);

            // Assigning through Computeds writes straight to the computed's control.
            reactive.Computeds["total"] = "n/a";
            Assert.Equal("n/a", total.Text);
        }

        [Fact]
        public void EachChangeReRunsTheComputedsAfterItsControlsAreWritten()
        {
            var first = new Label();
            var last = new Label();
            var full = new Label();
            var clicked = new Label();
            // Counts runs of the full computed, which reads label texts and so depends on each
            // data's controls being written first. Construction adds none, since the count is
            // exactly 2 after two changes.
            var runs = 0;
            Reactive reactive = null;
            reactive = new Reactive(
                new Datas
                {
                    new Data("first", "Ada", "Text", new Observables { first }),
                    new Data("last", "Lovelace", "Text", new Observables { last, new Label() }),
                    new Data("clicks", 0, "Text", new Observables()),
                },
                new Computeds
                {
                    new Computed<string>("full", full, "Text", () => { runs++; return first.Text + " " + last.Text; }),
                    new Computed<string>("clicked", clicked, "Text", () => "clicked " + reactive["clicks"]),
                });

            reactive["first"] = "Grace";
            Assert.Equal("Grace Lovelace", full.Text);
            reactive.SetData("last", "Hopper");
            Assert.Equal("Grace Hopper", full.Text);
            Assert.Equal(2, runs);
            reactive["clicks"] = 3;
            Assert.Equal("clicked 3", clicked.Text);
            // The change to clicks and this null each re-run full as well, taking runs from 2 to
            // 4.
            reactive["first"] = null;
            Assert.Equal(4, runs);
        }
    }
}
