/*
 * Byte compression method codes with a single member, Null, whose value is 0.
 */
namespace tomjb;

internal enum CompressionMethodCode : byte
{
    Null = 0
}
