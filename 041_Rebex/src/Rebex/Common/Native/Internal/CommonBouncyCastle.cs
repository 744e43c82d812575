#if IOS || ANDROID || MAC_FAMILY
namespace Rebex.Common.Native.Internal;

/// <summary>
/// Internal utility class exposing some byte array functionality
/// adapted from BouncyCastle's BigIntegers utilities.
/// </summary>
internal class CommonBouncyCastle
{
	#region BouncyCastle code - https://github.com/bcgit/bc-csharp/blob/master/crypto/src/util/BigIntegers.cs
	/// <summary>
	/// Return a given <see cref="System.Byte"/> array as an unsigned <see cref="System.Byte"/> array.
	/// </summary>
	/// <param name="source">
	/// A <see cref="System.Byte"/> array.
	/// </param>
	/// <returns>
	/// The corresponding <see cref="System.Byte"/> array, with leading (most significant) zero bytes removed.
	/// </returns>
	public static byte[] StripLeadingZeros(byte[] source)
	{
	    if (source == null)
	        throw new System.ArgumentNullException("source");

	    if (source.Length > 0)
	    {
	        if (source[0] != 0)
	            return source;

	        for (int i = 1; i < source.Length; ++i)
	        {
	            if (source[i] != 0)
	            {
	                int length = System.Math.Max(1, source.Length - i);
	                byte[] destination = new byte[length];
	                System.Array.Copy(source, i, destination, 0, length);
	                return destination;
	            }
	        }
	    }

	    return new byte[1];
	}
	#endregion

	#region BouncyCastle code - https://github.com/bcgit/bc-csharp/blob/master/crypto/src/util/BigIntegers.cs
	/// <summary>
	/// Returns a <see cref="System.Byte"/> array representation of a given <see cref="System.Byte"/> array
	/// with a leading (most significant) zero byte prepended, if required.
	/// </summary>
	/// <remarks>
	/// An extra leading zero byte is always added if required.
	/// </remarks>
	/// <param name="value">
	/// A <see cref="System.Byte"/> array.
	/// </param>
	/// <returns>
	/// The corresponding <see cref="System.Byte"/> array, with leading zero byte.
	/// </returns>
	public static byte[] PrependZeroIfNeeded(byte[] value)
	{
	    if (value == null)
	        throw new System.ArgumentNullException("value");

	    if (value.Length == 0)
	        return new byte[1];

	    if (value[0] >= 0x80)
	        value = PadLeft(value, value.Length + 1);

	    return value;
	}
	#endregion

	#region BouncyCastle code - https://github.com/bcgit/bc-csharp/blob/master/crypto/src/util/BigIntegers.cs
	/// <summary>
	/// Create a copy of a given <see cref="System.Byte"/> array, 
	/// with leading bytes added if required.
	/// </summary>
	/// <param name="input">
	/// A <see cref="System.Byte"/> array to be processed.
	/// </param>
	/// <param name="length">
	/// The number of bytes in the desired output.
	/// </param>
	/// <returns>
	/// A <see cref="System.Byte"/> array of the specified length, with valid bytes copied
	/// from <paramref name="input"/> and with leading zeroes.
	/// </returns>
	private static byte[] PadLeft(byte[] input, int length)
	{
	    if (input.Length >= length)
	        return input;

	    byte[] buffer = new byte[length];
	    input.CopyTo(buffer, length - input.Length);
	    return buffer;
	}
	#endregion
}
#endif
