/*
 * Byte flag of a key update message: NotRequested is 0 and Requested is 1.
 */
namespace tomjb;

internal enum KeyUpdateRequest : byte
{
    NotRequested = 0,
    Requested = 1
}
