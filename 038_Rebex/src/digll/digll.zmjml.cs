/*
 * Declares a single method, pklly, that accepts an rwmpo and returns nothing.
 */
#nullable disable
#pragma warning disable CS1591
namespace digll;

internal interface zmjml
{
    void pklly(rwmpo value);
}
