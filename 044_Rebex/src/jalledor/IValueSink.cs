/*
 * Defines a receiver that accepts objects one at a time and exposes a count.
 */
namespace jalledor
{
    public interface IValueSink
    {
        void Add(object value);

        int Count { get; }
    }
}
