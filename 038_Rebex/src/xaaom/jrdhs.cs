/*
 * Read-only collection contract with an int indexer and an int property hfiem.
 */
namespace xaaom;

internal interface jrdhs<T0>
{
    T0 this [int index]
    {
        get;
    }

    int hfiem { get; }
}
