/*
 * Declares a read-only indexer returning T by int position, alongside the read-only int property
 * dietw.
 */
namespace cnfbi;

internal interface wejcz<T>
{
    public T this[int index] { get; }
    public int dietw { get; }
}
