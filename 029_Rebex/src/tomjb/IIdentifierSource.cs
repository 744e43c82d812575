/*
 * Exposes a single unsigned 64-bit identifier.
 */
namespace tomjb;

internal interface IIdentifierSource
{
    ulong Identifier { get; }
}
