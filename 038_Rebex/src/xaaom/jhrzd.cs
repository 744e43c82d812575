/*
 * Mutable struct pairing a string and a bool; its default is null and false.
 */
namespace xaaom;

internal struct jhrzd
{
    public string aozaf;

    public bool kimcv;
}
