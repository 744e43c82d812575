using System;
using System.Collections.Generic;
using System.Linq;

namespace Misc
{
	/// <summary>
	/// Byte arrays here are big-endian, most significant byte first.
	/// </summary>
	class DerInternals
	{
        
        /// <summary>
        /// Returns the input array itself when its first byte is nonzero, so a caller changing the
        /// result also changes source.
        /// </summary>
        public static byte[] StripLeadingZeros(byte[] source)
        {
            if (source == null)
                throw new ArgumentNullException("source");

            if (source.Length <= 0)
                return new byte[1];//return 0x00

            //remove preceding zeros, i.g. 000A02 => 0A02, but do not remove last zero: 000002 => 02
            if (source[0] != 0x00)
                return source;

            for (var i = 0; i < source.Length; i++)
            {
                if (source[i] == 0x00)
                    continue;

                //return stripped sample, do not return empty array
                var cnt = Math.Max(1, source.Length - i);
                var stripped = new byte[cnt];
                Array.Copy(source, i, stripped, 0, cnt);
                return stripped;
            }

            //the value is 0x00
            return new byte[1];
        }

        //fixes a byte array to be a valid unsigned big integer
        public static byte[] ToUnsignedBigInteger(byte[] value)
        {
            if (value == null)
                throw new ArgumentNullException("value");

            if (value.Length == 0)
                return new byte[1];//return 0x00

            //prevent value with signing bit (i.e. high bit set in high byte) to be used as unsigned:
            //add zero at the imaginary front of the value
            if (value[0] >= 0x80)
                value = PadLeft(value, value.Length + 1);
            return value;
        }

        //returns byte array 'value' padded from the left with zeros so the result is of at least 'size' length
        static byte[] PadLeft(byte[] value, int size)
        {
            // When value is already at least size long it is returned as is, not copied, so
            // callers may get the same array back.
            if (value.Length >= size)
                return value;

            var res = new byte[size];
            value.CopyTo(res, size - value.Length);
            return res;
        }

    }
}
