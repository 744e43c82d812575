/*
 * Single-property contract with one boolean, xmpkb.
 */
namespace xaaom;

internal interface ohupm
{
    bool xmpkb { get; }
}
