/*
 * Static helpers for byte arrays: fixed-width integer reads and writes in both byte orders,
 * trimming and padding of big-endian magnitude arrays, concatenation and copying, equality checks,
 * XOR of byte ranges, and subsequence search. Each method is self-contained and works directly on
 * caller arrays; some may return the input array itself instead of a copy. The comparison, XOR and
 * zero-scan paths handle whole 32-byte blocks with AVX2 when the block count is nonzero and
 * hpqez.eoubf is set, then finish the leftover bytes with scalar loops. The XOR entry point picks
 * a forward or backward pass depending on whether the output overlaps an input.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace xaaom
{
  internal static class mdpdo
  {
    private const int Int32Bits = 32;
    /// <summary>
    /// An AVX2 MoveMask over 32 equal bytes sets all 32 result bits, which as an int is -1.
    /// </summary>
    private const int AllBitsSet = -1;
    private const int Vector256Size = 32;
    /// <summary>
    /// Length &amp; 31 gives the bytes left after the whole 32-byte blocks, e.g. 70 &amp; 31 = 6.
    /// </summary>
    private const int Vector256Mask = Vector256Size - 1;

    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
    public static ushort xqtlx(byte[] p0, int p1)
    {
      return (ushort)yzpvi(p0, p1);
    }

    /// <summary>
    /// Reads two bytes little-endian: bytes [0x34, 0x12] give 0x1234.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
    public static short yzpvi(byte[] p0, int p1)
    {
      return (short)(p0[p1] | (p0[++p1] << 8));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
    public static uint icoss(byte[] p0, int p1)
    {
      return (uint)aeezv(p0, p1);
    }

    /// <summary>
    /// Reads four bytes little-endian, lowest byte at p1; the last shift can set the sign bit.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
    public static int aeezv(byte[] p0, int p1)
    {
      int low = p0[p1] | (p0[++p1] << 8);
      int x = low | (p0[++p1] << 16);
      return x | (p0[++p1] << 24);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
    public static ulong wfnft(byte[] p0, int p1)
    {
      return (ulong)sinzg(p0, p1);
    }

    /// <summary>
    /// The halves come back as uint, so the low half is zero-extended and can't smear sign bits
    /// into the high half; the low word is at p1 and the high word at p1 + 4.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
    public static long sinzg(byte[] p0, int p1)
    {
      return icoss(p0, p1) | ((long)icoss(p0, p1 + 4) << Int32Bits);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
    public static ushort diqbr(byte[] p0, int p1)
    {
      return (ushort)whwsw(p0, p1);
    }

    /// <summary>
    /// Big-endian mirror of yzpvi: [0x12, 0x34] gives 0x1234.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
    public static short whwsw(byte[] p0, int p1)
    {
      return (short)((p0[p1] << 8) | p0[++p1]);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
    public static uint nikau(byte[] p0, int p1)
    {
      return (uint)bxhjy(p0, p1);
    }

    /// <summary>
    /// Reads four bytes big-endian, first byte into bits 24..31.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
    public static int bxhjy(byte[] p0, int p1)
    {
      int high = (p0[p1] << 24) | (p0[++p1] << 16);
      int x = high | (p0[++p1] << 8);
      return x | p0[++p1];
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
    public static ulong cmslm(byte[] p0, int p1)
    {
      return (ulong)zkdgs(p0, p1);
    }

    /// <summary>
    /// Big-endian: the word at p1 is the high half; the uint result of nikau keeps the low half
    /// from sign-extending.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
    public static long zkdgs(byte[] p0, int p1)
    {
      return ((long)nikau(p0, p1) << Int32Bits) | nikau(p0, p1 + 4);
    }

    /// <summary>
    /// Reads 0 to 4 bytes little-endian into a uint; length 0 reads nothing and returns 0, and any
    /// length outside 0..4 throws ArgumentException.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
    public static uint hnhop(byte[] p0, int p1, int p2)
    {
      switch (p2)
      {
        case 0:
          return 0;
        case 1:
          return p0[p1];
        case 2:
          return p0[p1] + ((uint)p0[p1 + 1] << 8);
        case 3:
          return p0[p1] + ((uint)p0[p1 + 1] << 8) + ((uint)p0[p1 + 2] << 16);
        case 4:
          return icoss(p0, p1);
        default:
          throw new ArgumentException();
      }
    }

    /// <summary>
    /// BitConverter follows the machine's byte order, unlike the fixed-order integer readers above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
    public static float vixgj(byte[] p0, int p1)
    {
      return BitConverter.ToSingle(p0, p1);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
    public static double hfoma(byte[] p0, int p1)
    {
      return BitConverter.ToDouble(p0, p1);
    }

    /// <summary>
    /// Unsigned writers like this one pass the value on to the signed writer, which uses only its
    /// low bits.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
    public static void fwffh(byte[] p0, int p1, ushort p2)
    {
      lmwcb(p0, p1, (short)p2);
    }

    /// <summary>
    /// Writes little-endian, the reverse of yzpvi.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
    public static void lmwcb(byte[] p0, int p1, short p2)
    {
      p0[p1] = (byte)(p2 & 0xFF);
      p0[++p1] = (byte)((p2 >> 8) & 0xFF);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
    public static void fvjqj(byte[] p0, int p1, uint p2)
    {
      xqkyn(p0, p1, (int)p2);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
    public static void xqkyn(byte[] p0, int p1, int p2)
    {
      p0[p1] = (byte)(p2 & 0xFF);
      p0[++p1] = (byte)((p2 >> 8) & 0xFF);
      p0[++p1] = (byte)((p2 >> 16) & 0xFF);
      p0[++p1] = (byte)((p2 >> 24) & 0xFF);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
    public static void htber(byte[] p0, int p1, ulong p2)
    {
      ripqs(p0, p1, (long)p2);
    }

    /// <summary>
    /// Writes eight bytes little-endian, lowest byte first at p1.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
    public static void ripqs(byte[] p0, int p1, long p2)
    {
      p0[p1] = (byte)(p2 & 0xFF);
      p0[++p1] = (byte)((p2 >> 8) & 0xFF);
      p0[++p1] = (byte)((p2 >> 16) & 0xFF);
      p0[++p1] = (byte)((p2 >> 24) & 0xFF);
      p0[++p1] = (byte)((p2 >> Int32Bits) & 0xFF);
      p0[++p1] = (byte)((p2 >> 40) & 0xFF);
      p0[++p1] = (byte)((p2 >> 48) & 0xFF);
      p0[++p1] = (byte)((p2 >> 56) & 0xFF);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
    public static void sfziq(byte[] p0, int p1, ushort p2)
    {
      eybfq(p0, p1, (short)p2);
    }

    /// <summary>
    /// Big-endian writes place the most significant byte at p1.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
    public static void eybfq(byte[] p0, int p1, short p2)
    {
      p0[p1++] = (byte)((p2 >> 8) & 0xFF);
      p0[p1] = (byte)(p2 & 0xFF);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
    public static void nevnl(byte[] p0, int p1, uint p2)
    {
      clswj(p0, p1, (int)p2);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
    public static void clswj(byte[] p0, int p1, int p2)
    {
      p0[p1++] = (byte)((p2 >> 24) & 0xFF);
      p0[p1++] = (byte)((p2 >> 16) & 0xFF);
      p0[p1++] = (byte)((p2 >> 8) & 0xFF);
      p0[p1] = (byte)(p2 & 0xFF);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
    public static void wzziu(byte[] p0, int p1, ulong p2)
    {
      bzujk(p0, p1, (long)p2);
    }

    /// <summary>
    /// Writes eight bytes big-endian, the reverse of zkdgs.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
    public static void bzujk(byte[] p0, int p1, long p2)
    {
      p0[p1++] = (byte)((p2 >> 56) & 0xFF);
      p0[p1++] = (byte)((p2 >> 48) & 0xFF);
      p0[p1++] = (byte)((p2 >> 40) & 0xFF);
      p0[p1++] = (byte)((p2 >> Int32Bits) & 0xFF);
      p0[p1++] = (byte)((p2 >> 24) & 0xFF);
      p0[p1++] = (byte)((p2 >> 16) & 0xFF);
      p0[p1++] = (byte)((p2 >> 8) & 0xFF);
      p0[p1] = (byte)(p2 & 0xFF);
    }

    /// <summary>
    /// Strips leading zero bytes from a big-endian value, keeping at least one byte.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte[] jtddp(byte[] p0)
    {
      if (p0 == null)
        throw new ArgumentNullException("source");

      // An empty input yields a single zero byte, not an empty array.
      if (p0.Length == 0)
        return new byte[1];

      // With no leading zero the same instance comes back, so callers may share it with the input.
      if (p0[0] != 0)
        return p0;

      // dhbwf counts the significant trailing bytes; an all-zero input gives 1, so the result is
      // the last byte, [0].
      int length = dhbwf(p0);
      byte[] result = new byte[length];
      Array.Copy(p0, p0.Length - length, result, 0, length);
      return result;
    }

    /// <summary>
    /// Fits a big-endian value to exactly p1 bytes: leading zeros are dropped or added on the left,
    /// and p1 may grow up to p2 when the value needs more room; past that the error from p3 is
    /// thrown.
    /// </summary>
    public static byte[] zaxdn(byte[] p0, int p1, int p2, Func<string, Exception> p3)
    {
      if (p0 == null)
        throw new ArgumentNullException("source");

      // An input already p1 long comes back as is, even if it has leading zeros.
      if (p0.Length == p1)
        return p0;

      for (int i = 0; i < p0.Length; i++)
      {
        if (p0[i] != 0)
        {
          int length = Math.Max(1, p0.Length - i);
          // Example: [0,0,1,2] with p1 = 1 gives length 2, so p1 grows to 2 if p2 >= 2, else it
          // throws.
          if (length > p1)
          {
            if (length > p2)
            {
              p3 = p3 ?? (message => new InvalidOperationException(message));
              throw p3(qugru.jzdrp("The integer does not fit into the specified number of bytes ({0}, {1}).", length, p2));
            }
            p1 = length;
          }

          // The significant bytes are right-aligned: [0,0,1,2] with p1 = 3 becomes [0,1,2].
          byte[] d = new byte[p1];
          Array.Copy(p0, i, d, p1 - length, length);
          return d;
        }
      }
      // An all-zero input gives p1 zero bytes.
      return new byte[p1];
    }

    /// <summary>
    /// Counts the bytes from the first nonzero byte to the end: 0 for null, the full length when
    /// the first byte is nonzero, 1 when every byte is zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int dhbwf(byte[] p0)
    {
      if (p0 == null)
        return 0;

      if (p0[0] != 0)
        return p0.Length;

      int start = 0;
      // The vector scan runs only for inputs over 32 bytes when both hpqez.eoubf and hpqez.utxhr
      // are set; the cast covers only whole 32-byte blocks.
      if (p0.Length > Vector256Size && hpqez.eoubf && hpqez.utxhr)
      {
        var m256Array = MemoryMarshal.Cast<byte, Vector256<byte>>(p0);
        var v256Zero = Vector256<byte>.Zero;
        for (int i = 0; i < m256Array.Length; i++)
        {
          // CompareEqual marks zero bytes with 0xFF, MoveMask packs one bit per byte, and the
          // inversion leaves set bits on the nonzero bytes.
          int mask = ~Avx2.MoveMask(Avx2.CompareEqual(m256Array[i], v256Zero));
          if (mask != 0)
          {
            // The lowest set bit is the first nonzero byte of the block: zeros through block 0 and
            // a hit at offset 3 of block 1 give index 35, so Length - 35 is returned.
            int index = i * Vector256Size + (int)Bmi1.TrailingZeroCount((uint)mask);
            return p0.Length - index;
          }
        }
        // If the blocks cover the whole array and none held a nonzero byte, the value is zero and
        // counts as one byte.
        int processed = m256Array.Length * Vector256Size;
        if (processed == p0.Length)
          return 1;

        start += processed;
      }

      // The scalar loop starts after any bytes the vector scan already checked.
      for (int i = start; i < p0.Length; i++)
      {
        if (p0[i] != 0)
          return Math.Max(1, p0.Length - i);
      }
      return 1;
    }

    /// <summary>
    /// Makes a big-endian magnitude read as nonnegative by prepending a zero when the top bit of
    /// the first byte is set; otherwise the same instance is returned.
    /// </summary>
    public static byte[] anpep(byte[] p0)
    {
      if (p0 == null)
        throw new ArgumentNullException("value");

      if (p0.Length == 0)
        return new byte[1];

      if (p0[0] >= 128)
        p0 = mdfxp(p0, p0.Length + 1);

      return p0;
    }

    /// <summary>
    /// Left-pads with zeros to p1 bytes; an input already at least p1 long comes back unchanged,
    /// even if it is longer.
    /// </summary>
    public static byte[] mdfxp(byte[] p0, int p1)
    {
      if (p0.Length >= p1)
        return p0;

      byte[] d = new byte[p1];
      p0.CopyTo(d, p1 - p0.Length);
      return d;
    }

    /// <summary>
    /// Normalizes to the shortest big-endian form whose first byte is below 128, keeping one
    /// leading zero only where the next byte has its top bit set.
    /// </summary>
    public static byte[] lnrjh(byte[] p0)
    {
      if (p0.Length == 0)
        return new byte[1];

      byte value = p0[0];
      // A high first byte gets a zero prepended: [0x80] becomes [0, 0x80].
      if (value >= 128)
      {
        byte[] d = new byte[p0.Length + 1];
        p0.CopyTo(d, 1);
        return d;
      }
      if (value > 0)
        return p0;

      // Only reached when the first byte is zero; finds the first nonzero byte.
      for (int i = 1; i < p0.Length; i++)
      {
        value = p0[i];
        if (value != 0)
        {
          if (value >= 128)
          {
            // A single leading zero before a high byte is already minimal, so the input comes back
            // unchanged.
            if (i == 1)
              return p0;
            // Steps back one to keep a zero before the high byte: [0,0,0x80,1] becomes [0,0x80,1].
            i--;
          }

          byte[] result = new byte[p0.Length - i];
          Array.Copy(p0, i, result, 0, result.Length);
          return result;
        }
      }
      // All zeros collapse to [0].
      return new byte[1];
    }

    /// <summary>
    /// Joins the parts in order; the first pass sizes the result and the second copies the nonempty
    /// parts.
    /// </summary>
    public static byte[] emhsl(params byte[][] p0)
    {
      int length = 0;
      foreach (byte[] part in p0)
        length += part.Length;

      byte[] result = new byte[length];
      length = 0;
      foreach (byte[] part in p0)
      {
        if (part.Length != 0)
        {
          Array.Copy(part, 0, result, length, part.Length);
          length += part.Length;
        }
      }
      return result;
    }

    public static byte[] frwvy(byte[] p0, byte[] p1)
    {
      int a = p0.Length;
      int b = p1.Length;
      byte[] d = new byte[a + b];
      p0.CopyTo(d, 0);
      p1.CopyTo(d, a);
      return d;
    }

    /// <summary>
    /// Equality that stops at the first difference, so its time depends on the data; the same
    /// reference or two nulls are equal.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool lugwj(byte[] p0, byte[] p1)
    {
      if (p0 == p1)
        return true;
      if (p0 == null || p1 == null)
        return false;
      if (p0.Length != p1.Length)
        return false;

      int i = 0;
      // The vector path needs arrays over 32 bytes and hpqez.eoubf; one block compare covers 32
      // bytes.
      if (p0.Length > Vector256Size && hpqez.eoubf)
      {
        var m256Array = MemoryMarshal.Cast<byte, Vector256<byte>>(p0);
        var m256Array2 = MemoryMarshal.Cast<byte, Vector256<byte>>(p1);
        for (int k = 0; k < m256Array.Length; k++)
        {
          if (Avx2.MoveMask(Avx2.CompareEqual(m256Array[k], m256Array2[k])) != AllBitsSet)
            return false;
        }

        // With no leftover bytes every byte has been checked.
        if ((p0.Length & Vector256Mask) == 0)
          return true;

        i += m256Array.Length * Vector256Size;
      }

      while (i < p0.Length)
      {
        if (p0[i] != p1[i])
          return false;
        i++;
      }
      return true;
    }

    /// <summary>
    /// Compares p4 bytes of p0 from p1 with p2 from p3, stopping at the first mismatch; two nulls
    /// count as equal.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool pxfkq(byte[] p0, int p1, byte[] p2, int p3, int p4)
    {
      if (p0 == null && p2 == null)
        return true;
      if (p0 == null || p2 == null)
        return false;

      Debug.Assert(p0 != p2);
      dbbgl.dieho(p0, p1, p4);
      dbbgl.dieho(p2, p3, p4);

      int i = p1;
      int j = p3;
      int n = p4;
      if (p4 > Vector256Size && hpqez.eoubf)
      {
        var h1 = p0.AsSpan(p1, p4);
        var h2 = p2.AsSpan(p3, p4);
        var m256Array = MemoryMarshal.Cast<byte, Vector256<byte>>(h1);
        var m256Array2 = MemoryMarshal.Cast<byte, Vector256<byte>>(h2);
        for (int k = 0; k < m256Array.Length; k++)
        {
          if (Avx2.MoveMask(Avx2.CompareEqual(m256Array[k], m256Array2[k])) != AllBitsSet)
            return false;
        }

        // n keeps only the leftover count; i and j then skip past the bytes the blocks covered.
        n &= Vector256Mask;
        if (n == 0)
          return true;

        int processed = m256Array.Length * Vector256Size;
        i += processed;
        j += processed;
      }

      while (n > 0)
      {
        if (p0[i++] != p2[j++])
          return false;
        n--;
      }
      return true;
    }

    /// <summary>
    /// Compares the same ranges as pxfkq but never leaves the loop early, so every byte of the
    /// range is visited whatever the contents; the attributes keep the JIT from inlining or
    /// optimizing it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
    public static bool thtfc(byte[] p0, int p1, byte[] p2, int p3, int p4)
    {
      if (p0 == null && p2 == null)
        return true;
      if (p0 == null || p2 == null)
        return false;

      Debug.Assert(p0 != p2);
      dbbgl.dieho(p0, p1, p4);
      dbbgl.dieho(p2, p3, p4);

      bool different = false;
      // Differences are OR-ed into one flag rather than returned at once.
      for (int n = 0; n < p4; n++)
        different |= p0[p1++] != p2[p3++] ? true : false;

      return !different;
    }

    /// <summary>
    /// Full-pass comparison of two pwmph&lt;byte&gt; values using only the members shown.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
    internal static bool rlnib(pwmph<byte> p0, pwmph<byte> p1)
    {
      // Two values with dupor set are equal without looking at their bytes.
      if (p0.dupor && p1.dupor)
        return true;

      if (p0.jpnxx != p1.jpnxx)
        return false;

      // When both have tubxv set, their cmhcv arrays are compared from ypqnz over jpnxx bytes by
      // thtfc.
      if (p0.tubxv && p1.tubxv)
        return thtfc(p0.cmhcv, p0.ypqnz, p1.cmhcv, p1.ypqnz, p1.jpnxx);

      bool different = false;
      int i = 0;
      // Otherwise it reads through the indexer, 16 bytes per iteration while at least 16 remain,
      // then one at a time; no iteration exits early.
      while (i + 15 < p0.jpnxx)
      {
        different |= p0[i] != p1[i++];
        different |= p0[i] != p1[i++];
        different |= p0[i] != p1[i++];
        different |= p0[i] != p1[i++];
        different |= p0[i] != p1[i++];
        different |= p0[i] != p1[i++];
        different |= p0[i] != p1[i++];
        different |= p0[i] != p1[i++];
        different |= p0[i] != p1[i++];
        different |= p0[i] != p1[i++];
        different |= p0[i] != p1[i++];
        different |= p0[i] != p1[i++];
        different |= p0[i] != p1[i++];
        different |= p0[i] != p1[i++];
        different |= p0[i] != p1[i++];
        different |= p0[i] != p1[i++];
      }
      while (i < p0.jpnxx)
        different |= p0[i] != p1[i++];

      return !different;
    }

    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
    internal static bool nrvtb(ReadOnlySpan<byte> p0, ReadOnlySpan<byte> p1)
    {
      // FixedTimeEquals returns false for spans of different length, and for equal lengths its
      // time depends only on that length.
      return System.Security.Cryptography.CryptographicOperations.FixedTimeEquals(p0, p1);
    }

    public static byte[] hcciq(this byte[] p0)
    {
      if (p0 == null)
        throw new ArgumentNullException("buffer");

      // Clone returns a new array with the same bytes.
      return (byte[])p0.Clone();
    }

    /// <summary>
    /// Copies p2 bytes starting at p1 into a new array.
    /// </summary>
    public static byte[] jtfvw(this byte[] p0, int p1, int p2)
    {
      if (p0 == null)
        throw new ArgumentNullException("buffer");

      dbbgl.dieho(p0, p1, p2);

      byte[] result = new byte[p2];
      Array.Copy(p0, p1, result, 0, p2);
      return result;
    }

    /// <summary>
    /// When the requested range is the whole array, the input itself is returned; any other range
    /// is copied by jtfvw.
    /// </summary>
    public static byte[] nbhta(byte[] p0, int p1, int p2)
    {
      if (p1 == 0)
      {
        if (p0 == null)
          throw new ArgumentNullException("buffer");
        if (p0.Length == p2)
          return p0;
      }

      return jtfvw(p0, p1, p2);
    }

    /// <summary>
    /// True when p2 is the same array as p0 and p3 lies strictly inside (p1, p1 + p4): writing
    /// there moving forward would overwrite source bytes before they are read.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool lyhwf(byte[] p0, int p1, byte[] p2, int p3, int p4)
    {
      return p0 == p2 && p1 < p3 && p1 + p4 > p3;
    }

    /// <summary>
    /// XORs p6 bytes of p0 from p1 with p2 from p3 into p4 from p5. Example: p4 == p0, p1 = 0, p5 =
    /// 2, p6 = 8 overlaps, so the backward pass runs and each source byte is read before it is
    /// overwritten.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void frgmj(byte[] p0, int p1, byte[] p2, int p3, byte[] p4, int p5, int p6)
    {
      if (lyhwf(p0, p1, p4, p5, p6) || lyhwf(p2, p3, p4, p5, p6))
      {
        atiza(p0, p1, p2, p3, p4, p5, p6);
        return;
      }

      wdxmv(p0, p1, p2, p3, p4, p5, p6);
    }

    /// <summary>
    /// Forward XOR: whole 32-byte blocks first, then 4 bytes at a time, then single bytes.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static void wdxmv(byte[] p0, int p1, byte[] p2, int p3, byte[] p4, int p5, int p6)
    {
      int remaining = p6;
      if (remaining > Vector256Size && hpqez.eoubf)
      {
        var h1 = p0.AsSpan(p1, p6);
        var h2 = p2.AsSpan(p3, p6);
        var f1 = p4.AsSpan(p5, p6);
        var m256Array = MemoryMarshal.Cast<byte, Vector256<byte>>(h1);
        var m256Array2 = MemoryMarshal.Cast<byte, Vector256<byte>>(h2);
        var m256Array3 = MemoryMarshal.Cast<byte, Vector256<byte>>(f1);
        int i;
        for (i = 0; i < m256Array.Length; i++)
        {
          m256Array3[i] = Avx2.Xor(m256Array[i], m256Array2[i]);
        }

        // A length that is a multiple of 32 is finished by the block loop.
        if ((p6 & Vector256Mask) == 0)
          return;

        int processed = m256Array.Length * Vector256Size;
        p1 += processed;
        p3 += processed;
        p5 += processed;
        remaining -= processed;
      }

      // Bytes are packed low-first and unpacked in the same order, so each output byte gets the
      // XOR of the bytes at its own offset.
      while (remaining >= sizeof(UInt32))
      {
        UInt32 left =
            ((UInt32)p0[p1++] << 0) |
            ((UInt32)p0[p1++] << 8) |
            ((UInt32)p0[p1++] << 16) |
            ((UInt32)p0[p1++] << 24);

        UInt32 right =
            ((UInt32)p2[p3++] << 0) |
            ((UInt32)p2[p3++] << 8) |
            ((UInt32)p2[p3++] << 16) |
            ((UInt32)p2[p3++] << 24);

        UInt32 result = left ^ right;
        p4[p5++] = (Byte)result;
        p4[p5++] = (Byte)(result >> 8);
        p4[p5++] = (Byte)(result >> 16);
        p4[p5++] = (Byte)(result >> 24);
        remaining -= 4;
      }

      for (; remaining > 0; remaining--)
        p4[p5++] = (Byte)(p0[p1++] ^ p2[p3++]);
    }

    /// <summary>
    /// Backward XOR for the overlap case: works from the last byte toward the first.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static void atiza(byte[] p0, int p1, byte[] p2, int p3, byte[] p4, int p5, int p6)
    {
      int last = p6 - 1;
      int lastLeft = p1 + last;
      int lastRight = p3 + last;
      int lastTarget = p5 + last;
      int remaining = p6;
      if (remaining > Vector256Size && hpqez.eoubf)
      {
        // The leftover bytes sit at the end of the range, so they go first; p6 = 70 gives 6
        // leftover bytes (offsets 69 down to 64) before two blocks.
        remaining &= Vector256Mask;
        if (remaining != 0)
          somwz(p0, lastLeft, p2, lastRight, p4, lastTarget, remaining);

        int n = p6 - remaining;
        var h1 = p0.AsSpan(p1, n);
        var h2 = p2.AsSpan(p3, n);
        var f1 = p4.AsSpan(p5, n);
        var m256Array = MemoryMarshal.Cast<byte, Vector256<byte>>(h1);
        var m256Array2 = MemoryMarshal.Cast<byte, Vector256<byte>>(h2);
        var m256Array3 = MemoryMarshal.Cast<byte, Vector256<byte>>(f1);
        int i;
        // Blocks run from last to first to keep the backward order.
        for (i = m256Array.Length - 1; i >= 0; i--)
          m256Array3[i] = Avx2.Xor(m256Array[i], m256Array2[i]);

        return;
      }
      somwz(p0, lastLeft, p2, lastRight, p4, lastTarget, remaining);
    }

    /// <summary>
    /// Moves p1, p3 and p5 down from the last index toward the first; p6 is the byte count.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static void somwz(byte[] p0, int p1, byte[] p2, int p3, byte[] p4, int p5, int p6)
    {
      // Bytes are read highest-first into bits 0..7 and written back in the same order, which
      // keeps byte offsets aligned.
      while (p6 >= sizeof(UInt32))
      {
        UInt32 left =
            ((UInt32)p0[p1--] << 0) |
            ((UInt32)p0[p1--] << 8) |
            ((UInt32)p0[p1--] << 16) |
            ((UInt32)p0[p1--] << 24);

        UInt32 right =
            ((UInt32)p2[p3--] << 0) |
            ((UInt32)p2[p3--] << 8) |
            ((UInt32)p2[p3--] << 16) |
            ((UInt32)p2[p3--] << 24);

        UInt32 result = left ^ right;
        p4[p5--] = (Byte)result;
        p4[p5--] = (Byte)(result >> 8);
        p4[p5--] = (Byte)(result >> 16);
        p4[p5--] = (Byte)(result >> 24);
        p6 -= 4;
      }

      for (; p6 > 0; p6--)
        p4[p5--] = (Byte)(p0[p1--] ^ p2[p3--]);
    }

    /// <summary>
    /// True for null or empty.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
    public static bool palvq(byte[] p0)
    {
      return p0 == null || p0.Length == 0;
    }

    /// <summary>
    /// Returns the absolute index of the first occurrence of p1 in p0 within [p2, p2 + p3), or -1;
    /// Array.IndexOf finds each candidate first byte.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
    public static int cbojt(byte[] p0, byte[] p1, int p2, int p3)
    {
      int position = Array.IndexOf(p0, p1[0], p2, p3);

      if (position < 0)
        return -1;

      int end = p2 + p3;
      while (position >= 0)
      {
        int index = position;
        int i = 0;

        // Compares the rest of the pattern, stopping at the range end or a mismatch; a one-byte
        // pattern skips the loop, so i already equals its length.
        while (++i < p1.Length)
        {
          if (++index >= end)
            break;

          if (p1[i] != p0[index])
            break;
        }

        if (i == p1.Length)
          return position;

        // A candidate that ran into the range end leaves no room for a full match further right,
        // so the search ends.
        if (index == end)
          break;

        // Example: p0 = [1,2,1,3], pattern [1,3], range 0..4: the candidate at 0 fails on 2, the
        // next IndexOf finds 2, and that match is returned.
        position++;
        position = Array.IndexOf(p0, p1[0], position, end - position);
      }

      return -1;
    }
  }
}
