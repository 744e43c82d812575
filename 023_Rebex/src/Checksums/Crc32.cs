using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace Checksums
{
  /// <summary>
  /// CRC32 algorithm computation class. CRC is widely used for checking 
  /// data integrity - it detects accidental modifications of data
  /// (e.g. those caused by defective hardware, network problems...). 
  /// However, it cannot prevent malicious modifications, because the 
  /// checksum they produce is always the same.
  /// </summary>
  internal class Crc32
  {
    // generator polynom (modulo 2) for the reversed CRC algorithm
    private const uint QUOTIENT = 0xedb88320;

    // holds pre-defined CRC values
    private static uint[] _lookup;

    // contains the current CRC value
    private uint _checksum;

    /// <summary>
    /// Initializes a new instance of the <see cref="Crc32"/> class.
    /// </summary>
    public Crc32()
    {
      InitializeLookup();
      Reset();
    }

    /// <summary>
    /// Resets value of CRC.
    /// </summary>
    public void Reset()
    {
      // CRC-32 starts with all bits set. Value inverts on read, so a fresh instance reports 0.
      this._checksum = 0xFFFFFFFF;
    }

    /// <summary>
    /// The CRC value.
    /// </summary>
    public long Value
    {
      get
      {
        // The final inversion happens only on read, so _checksum keeps the running register and
        // more bytes can still be added. The long result is never negative and at most 0xFFFFFFFF.
        return (long) (~this._checksum);
      }

      set
      {
        // Setting a previously read Value restores the register, so the computation resumes from
        // there. Bits above the low 32 are dropped.
        this._checksum = (uint) ~value;
      }
    }

    /// <summary>
    /// Initializes the private static lookup fields.
    /// </summary>
    private static void InitializeLookup()
    {
      // The table is static and built only once; later constructors return here.
      if (_lookup != null) return;

      _lookup = new uint[256];

      // This is the official polynomial used by CRC-32 
      // in PKZip, WinZip and Ethernet. 

      // build checksum lookup table
      // (bit-by-bit simulation of serial checksum machine where incoming
      // data are serialized one bit at a time)

      for (int i = 0; i < 256; i++)
      {
        // prepare an octet to countain one number between 0 and 255
        uint value = (uint)i;

        // Eight steps consume the byte's bits, least significant first, to match the reversed
        // polynomial.
        for (int j = 0; j < 8; j++)
        {
          // remember if incoming bit is 0 or 1
          uint incoming = value & 1;

          // shift up
          value = value >> 1;

          // if incoming bit is 1, XOR with generator polynom
          if (incoming != 0)
          {
            value = value ^ QUOTIENT;
          }
        }

        // write result into checksum table
        _lookup[i] = value;
      }
    }

    /// <summary>
    /// Extents CRC value with a new byte.
    /// </summary>
    /// <param name="value">The value.</param>
    public void Update(byte value)
    {
      // The low register byte XOR the input selects the table entry, and the register shifts right
      // by eight.
      this._checksum = (this._checksum >> 8) ^ _lookup[value ^ (this._checksum & 0x000000FF)];
    }

    /// <summary>
    /// Calculates CRC of a new array fragment.
    /// </summary>
    /// <param name="bytes">The byte array.</param>
    /// <param name="index">The index.</param>
    /// <param name="count">The count.</param>
    public void Update(byte[] bytes, int index, int count)
    {
      // Reads bytes index to index+count-1; a count of zero or less leaves the checksum unchanged.
      for (int i = 0; i < count; i++)
        this._checksum = (this._checksum >> 8) ^ _lookup[bytes[index++] ^ (this._checksum & 0x000000FF)];
    }

    /// <summary>
    /// Calculates CRC of a new array.
    /// </summary>
    /// <param name="bytes">The byte array.</param>
    public void Update(byte[] bytes)
    {
      Update(bytes, 0, bytes.Length);
    }

    /// <summary>
    /// Calculates CRC of a stream.
    /// </summary>
    /// <param name="stream">The stream.</param>
    public void Update(Stream stream)
    {
      const int ByteCount = 1024;
      byte[] buffer = new byte[ByteCount];

      while (true)
      {
        int count = stream.Read(buffer, 0, buffer.Length);
        // Only a zero return ends the loop; shorter reads are processed and reading continues.
        if (count == 0) break;
        Update(buffer, 0, count);
      }
    }

    /// <summary>
    /// Calculates CRC of a stream, up to given length.
    /// </summary>
    /// <param name="stream">The stream.</param>
    /// <param name="length">The length.</param>
    public void Update(Stream stream, long length)
    {
      const int ByteCount = 1024;
      byte[] buffer = new byte[ByteCount];

      while (length > 0)
      {
        // Never asks for more than the remaining length; a length of 2500 reads 1024, 1024, then
        // 452.
        int count = (int)Math.Min(length, buffer.Length);
        count = stream.Read(buffer, 0, count);
        // The stream ended early, so the checksum covers only the bytes read.
        if (count == 0) break;

        Update(buffer, 0, count);
        length -= count;
      }
    }

    /// <summary>
    /// Calculates CRC of a file.
    /// </summary>
    /// <param name="name">The file name.</param>
    public void UpdateFromFile(string name)
    {
      using (Stream x = File.OpenRead(name))
      {
        Update(x);
      }
    }

    /// <summary>
    /// Calculates CRC of a file fragment.
    /// </summary>
    /// <param name="name">The name.</param>
    /// <param name="offset">The offset.</param>
    /// <param name="length">The length.</param>
    public void UpdateFromFile(string name, long offset, long length)
    {
      using (Stream x = File.OpenRead(name))
      {
        // Seeks first so that only bytes from offset onward, at most length of them, are included.
        x.Position = offset;
        Update(x, length);
      }
    }
  }
}
