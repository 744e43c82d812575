/*
 * Describes a one-octet byte-array encoding marker with value 1, exposed both as a byte and as a
 * one-element SubArray; Default is a shared instance.
 */
#nullable disable
namespace Rebex.Networking
{
  /// <summary>Definition of the encoding of byte array.</summary>
  internal class ByteArrayEncoding
  {
    /// <summary>Length in octets.</summary>
    public const int Length = 1;
    [FixedSize]
    private SubArray<byte> subArray;
    private byte value;

    public ByteArrayEncoding()
    {
      this.Value = (byte) 1;
      this.subArray = (SubArray<byte>) new byte[1]
      {
        this.Value
      };
    }

    public byte Value
    {
      get => this.value;
      set => this.value = value;
    }

    /// <summary>
    /// Data is built once in the constructor, so setting Value afterwards does not change it.
    /// </summary>
    public SubArray<byte> Data => this.subArray;

    public static readonly ByteArrayEncoding Default = new ByteArrayEncoding();
  }
}
