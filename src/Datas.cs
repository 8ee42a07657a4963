/*
 * Plain list of dynamic items, adding no members of its own.
 */
using System.Collections.Generic;

namespace Telneria.Reactive.Winforms
{
    public class Datas : List<dynamic> { }
}
