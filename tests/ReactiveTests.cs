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
            Reactive reactive = null;
            reactive = new Reactive(
                new Datas { new Data("price", "1", "Text", new Observables()) },
                new Computeds { new Computed<string>("total", total, "Text", () => (int.Parse((string)reactive["price"]) * 3).ToString()) });

            reactive["price"] = "5";
            Assert.Equal("15", (string)reactive.Computeds["total"]);

            reactive.Computeds["total"] = "n/a";
            Assert.Equal("n/a", total.Text);
        }
    }
}
