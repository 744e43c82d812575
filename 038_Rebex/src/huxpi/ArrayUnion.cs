/*
 * The three array fields overlap at offset 0, so one stored array reference can be read as a byte,
 * ulong or uint array.
 */
namespace huxpi;
[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Explicit)]
internal struct ArrayUnion
{
[System.Runtime.InteropServices.FieldOffsetAttribute(0)]
public byte[] Bytes;
[System.Runtime.InteropServices.FieldOffsetAttribute(0)]
public ulong[] UInt64s;
[System.Runtime.InteropServices.FieldOffsetAttribute(0)]
public uint[] UInt32s;
}
