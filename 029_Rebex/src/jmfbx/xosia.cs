/*
 * Extends fzdhi with two read-only properties, a dhjrs and an int.
 */
namespace jmfbx
{
    internal interface xosia : fzdhi
    {
        dhjrs pmtml { get; }
        int hxxzn { get; }
    }
}
