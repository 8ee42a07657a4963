/*
 * Plain list of WinForms controls, adding no members beyond List.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Telneria.Reactive.Winforms
{
    public class Observables : List<Control> { }
}
