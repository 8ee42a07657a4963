/*
 * Builds a window whose name label and fruit list are bound to shared reactive state. A greeting
 * is computed from the name, and a button replaces both values. Main runs the form on an STA
 * thread.
 */
using System;
using System.Windows.Forms;
using Telneria.Reactive.Winforms;

namespace Example
{
    public class ExampleForm : Form, IReactive
    {
        public Reactive Reactive { get; set; }

        public ExampleForm()
        {
            var name = new Label { AutoSize = true };
            var greeting = new Label { AutoSize = true };
            var fruits = new ListBox();
            var change = new Button { Text = "Change", AutoSize = true };
            // Reads the label rather than the stored data, so it sees a new name only because
            // bound controls are written before computeds re-run.
            var greet = new Computed<string>("greeting", greeting, "Text", () => "Hello " + name.Text);
            Reactive = new Reactive(
                new Datas
                {
                    new Data("name", "Ada", "Text", new Observables { name }),
                    new Data("fruits", new object[] { "apple", "pear" }, "Items", new Observables { fruits }),
                },
                new Computeds { greet });
            // Runs the greeting once, because building Reactive runs no computeds and the greeting
            // must read "Hello Ada" before any click.
            greet.Invoke();

            change.Click += (sender, e) =>
            {
                Reactive["name"] = "Grace";
                Reactive.SetData("fruits", new object[] { "plum", "fig", "kiwi" });
            };

            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            // Order matters: the form test reaches these controls by index 0 to 3.
            panel.Controls.AddRange(new Control[] { name, greeting, fruits, change });
            Controls.Add(panel);
            Text = "Telneria.Reactive.Winforms example";
        }

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new ExampleForm());
        }
    }
}
