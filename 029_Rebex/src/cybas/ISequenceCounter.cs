/*
 * Extends fytub with Next, which returns a ulong sequence value.
 */
namespace cybas;

internal interface ISequenceCounter : fytub
{
    ulong Next();
}
