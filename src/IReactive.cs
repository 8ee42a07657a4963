/*
 * Contract for objects exposing a settable Reactive instance.
 */
namespace Telneria.Reactive.Winforms
{
    public interface IReactive
    {
        public Reactive Reactive { get; set; }
    }
}
