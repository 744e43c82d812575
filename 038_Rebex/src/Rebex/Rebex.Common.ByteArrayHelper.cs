using System;
using System.Runtime.CompilerServices;
using Rebex.Utils;

namespace Rebex
{
	/// <summary>
	/// Provides helper functions for byte arrays.
	/// </summary>
	internal static class ByteArrayHelper
	{
		#region peformance

		/// <summary>
		/// Reads unsigned short value in LE formatting from the byte array.
		/// </summary>
		/// <param name="buffer">An array of bytes with the LE formatted unsigned short value.</param>
		/// <param name="offset">The offset of the first byte in the array.</param>
		/// <returns>Expaned LE unsigned short value.</returns>
		/// <remarks>
		/// Offset + method is significantly faster than BitConverter method with offset.
		/// </remarks>
		public static ushort ReadUInt16LE( byte[] buffer, int offset )
		{
			return (ushort) ReadInt16LE( buffer, offset );
		}

		/// <summary>
		/// Reads signed short value in LE formatting from the byte array.
		/// </summary>
		/// <param name="buffer">An array of bytes with the LE formatted signed short value.</param>
		/// <param name="offset">The offset of the first byte in the array.</param>
		/// <returns>Expaned LE signed short value.</returns>
		/// <remarks>
		/// Offset + method is significantly faster than BitConverter method with offset.
		/// </remarks>
		public static short ReadInt16LE( byte[] buffer, int offset )
		{
			// The prefix increments move the offset once per byte; the short cast keeps the low 16
			// bits, so bytes { 0xFF, 0xFF } read as -1.
			return ( short ) ( ( buffer[ offset ] ) | ( buffer[ ++offset ] << 8 ) );
		}

		/// <summary>
		/// Reads unsigned integer value in LE formatting from the byte array.
		/// </summary>
		/// <param name="buffer">An array of bytes with the LE formatted unsigned integer value.</param>
		/// <param name="offset">The offset of the first byte in the array.</param>
		/// <returns>Expaned LE unsigned integer value.</returns>
		/// <remarks>
		/// Offset + method is significantly faster than BitConverter method with offset.
		/// </remarks>
		public static uint ReadUInt32LE( byte[] buffer, int offset )
		{
			return ( uint ) ReadInt32LE( buffer, offset );
		}

		/// <summary>
		/// Reads integer value in LE formatting from the byte array.
		/// </summary>
		/// <param name="buffer">An array of bytes with the LE formatted integer value.</param>
		/// <param name="offset">The offset of the first byte in the array.</param>
		/// <returns>Expaned LE integer value.</returns>
		/// <remarks>
		/// Offset + method is significantly faster than BitConverter method with offset.
		/// </remarks>
		public static int ReadInt32LE( byte[] buffer, int offset )
		{
			return ( buffer[ offset ] ) | ( buffer[ ++offset ] << 8 ) | ( buffer[ ++offset ] << 16 ) | ( buffer[ ++offset ] << 24 );
		}

		/// <summary>
		/// Reads unsigned long value in LE formatting from the byte array.
		/// </summary>
		/// <param name="buffer">An array of bytes with the LE formatted unsigned long value.</param>
		/// <param name="offset">The offset of the first byte in the array.</param>
		/// <returns>Expaned LE unsigned long value.</returns>
		/// <remarks>
		/// Offset + method is significantly faster than BitConverter method with offset.
		/// </remarks>
		public static ulong ReadUInt64LE( byte[] buffer, int offset )
		{
			return ( ulong ) ReadInt64LE( buffer, offset );
		}

		/// <summary>
		/// Reads long value in LE formatting from the byte array.
		/// </summary>
		/// <param name="buffer">An array of bytes with the LE formatted long value.</param>
		/// <param name="offset">The offset of the first byte in the array.</param>
		/// <returns>Expaned LE long value.</returns>
		/// <remarks>
		/// Offset + method is significantly faster than BitConverter method with offset.
		/// </remarks>
		public static long ReadInt64LE( byte[] buffer, int offset )
		{
			// Each half is read as unsigned so the low word does not sign-extend into the high 32
			// bits.
			return ReadUInt32LE( buffer, offset ) | ( (long) ReadUInt32LE( buffer, offset + 4 ) << 32 );
		}

		/// <summary>
		/// Reads unsigned short value in BE formatting from the byte array.
		/// </summary>
		/// <param name="buffer">An array of bytes with the BE formatted unsigned short value.</param>
		/// <param name="offset">The offset of the first byte in the array.</param>
		/// <returns>Expaned BE unsigned short value.</returns>
		/// <remarks>
		/// Offset + method is significantly faster than BitConverter method with offset.
		/// </remarks>
		public static ushort ReadUInt16( byte[] buffer, int offset )
		{
			return ( ushort ) ReadInt16( buffer, offset );
		}

		/// <summary>
		/// Reads signed short value in BE formatting from the byte array.
		/// </summary>
		/// <param name="buffer">An array of bytes with the BE formatted signed short value.</param>
		/// <param name="offset">The offset of the first byte in the array.</param>
		/// <returns>Expaned BE signed short value.</returns>
		/// <remarks>
		/// Offset + method is significantly faster than BitConverter method with offset.
		/// </remarks>
		public static short ReadInt16( byte[] buffer, int offset )
		{
			return ( short ) ( ( buffer[ offset ] << 8 ) | ( buffer[ ++offset ] ) );
		}

		/// <summary>
		/// Reads unsigned integer value in BE formatting from the byte array.
		/// </summary>
		/// <param name="buffer">An array of bytes with the BE formatted unsigned integer value.</param>
		/// <param name="offset">The offset of the first byte in the array.</param>
		/// <returns>Expaned BE unsigned integer value.</returns>
		/// <remarks>
		/// Offset + method is significantly faster than BitConverter method with offset.
		/// </remarks>
		public static uint ReadUInt32( byte[] buffer, int offset )
		{
			return ( uint ) ReadInt32( buffer, offset );
		}

		/// <summary>
		/// Reads integer value in BE formatting from the byte array.
		/// </summary>
		/// <param name="buffer">An array of bytes with the BE formatted integer value.</param>
		/// <param name="offset">The offset of the first byte in the array.</param>
		/// <returns>Expaned BE integer value.</returns>
		/// <remarks>
		/// Offset + method is significantly faster than BitConverter method with offset.
		/// </remarks>
		public static int ReadInt32( byte[] buffer, int offset )
		{
			return ( buffer[ offset ] << 24 ) | ( buffer[ ++offset ] << 16 ) | ( buffer[ ++offset ] << 8 ) | ( buffer[ ++offset ] );
		}

		/// <summary>
		/// Reads unsigned long value in BE formatting from the byte array.
		/// </summary>
		/// <param name="buffer">An array of bytes with the BE formatted unsigned long value.</param>
		/// <param name="offset">The offset of the first byte in the array.</param>
		/// <returns>Expaned BE unsigned long value.</returns>
		/// <remarks>
		/// Offset + method is significantly faster than BitConverter method with offset.
		/// </remarks>
		public static ulong ReadUInt64( byte[] buffer, int offset )
		{
			return ( ulong ) ReadInt64( buffer, offset );
		}

		/// <summary>
		/// Reads long value in BE formatting from the byte array.
		/// </summary>
		/// <param name="buffer">An array of bytes with the BE formatted long value.</param>
		/// <param name="offset">The offset of the first byte in the array.</param>
		/// <returns>Expaned BE long value.</returns>
		/// <remarks>
		/// Offset + method is significantly faster than BitConverter method with offset.
		/// </remarks>
		public static long ReadInt64( byte[] buffer, int offset )
		{
			// The low word is unsigned so that OR-ing it in leaves the high 32 bits intact.
			return ( (long) ReadUInt32( buffer, offset ) << 32 ) | ReadUInt32( buffer, offset + 4 );
		}

		/// <summary>
		/// Reads unsigned integer value in LE formatting from the byte array.
		/// </summary>
		/// <param name="a">An array of bytes with the LE formatted unsigned integer value.</param>
		/// <param name="offset">The offset of the first byte in the array.</param>
		/// <param name="count">Number of bytes to read.</param>
		/// <returns>Expaned LE unsigned integer value.</returns>
		/// <remarks>
		/// Offset + method is significantly faster than BitConverter method with offset.
		/// </remarks>
		public static uint ReadUInt32LEPartial( byte[] a, int offset, int count )
		{
			switch ( count )
			{
				case 0:
					return 0;

				case 1:
					// Fewer than four bytes are read little-endian into the low bits; for example
					// two bytes { 0x34, 0x12 } give 0x1234.
					return ( a[ offset ] );

				case 2:
					return ( a[ offset ] + ( ( uint ) a[ offset + 1 ] << 8 ) );

				case 3:
					return ( a[ offset ] + ( ( uint ) a[ offset + 1 ] << 8 ) + ( ( uint ) a[ offset + 2 ] << 16 ) );

				case 4:
					return ReadUInt32LE( a, offset );

				default:
					// Only counts from 0 to 4 are accepted.
					throw new ArgumentException();
			}
		}

		/// <summary>
		/// Reads a 32-bit floating point integer value from the byte array.
		/// </summary>
		/// <param name="buffer">An array of bytes with the little-endian floating point integer value.</param>
		/// <param name="offset">The offset of the first byte in the array.</param>
		/// <returns>A 32-bit floating point integer value.</returns>
		public static float ReadFloat32LE( byte[] buffer, int offset )
		{
			// BitConverter uses the machine byte order, so this reads little-endian only on
			// little-endian hardware.
			return BitConverter.ToSingle( buffer, offset );
		}

		/// <summary>
		/// Gets a 64-bit floating point integer value who's value is stored in the specified byte array.
		/// </summary>
		/// <param name="buffer">An array of bytes with the little-endian floating point integer value.</param>
		/// <param name="offset">The offset of the first byte in the array.</param>
		/// <returns>A 64-bit floating point integer value.</returns>
		public static double ReadFloat64LE( byte[] buffer, int offset )
		{
			return BitConverter.ToDouble( buffer, offset );
		}

		/// <summary>
		/// Writes unsigned short value to the byte array using LE formatting.
		/// </summary>
		/// <param name="buffer">An array of bytes where the unsigned short value should be written.</param>
		/// <param name="offset">The offset of the first byte in the array.</param>
		/// <param name="value">The value to write.</param>
		/// <remarks>
		/// Offset + method is significantly faster than BitConverter method with offset.
		/// </remarks>
		public static void WriteUInt16LE( byte[] buffer, int offset, ushort value )
		{
			WriteInt16LE( buffer, offset, ( short ) value );
		}

		/// <summary>
		/// Writes signed short value to the byte array using LE formatting.
		/// </summary>
		/// <param name="buffer">An array of bytes where the signed short value should be written.</param>
		/// <param name="offset">The offset of the first byte in the array.</param>
		/// <param name="value">The value to write.</param>
		/// <remarks>
		/// Offset + method is significantly faster than BitConverter method with offset.
		/// </remarks>
		public static void WriteInt16LE( byte[] buffer, int offset, short value )
		{
			buffer[ offset ] = ( byte ) ( value & 0xff );
			// The arithmetic shift of a negative value is masked to a single byte, so the sign
			// does not change the written bits.
			buffer[ ++offset ] = ( byte ) ( value >> 8 & 0xff );
		}

		/// <summary>
		/// Writes unsigned integer value to the byte array using LE formatting.
		/// </summary>
		/// <param name="buffer">An array of bytes where the unsigned integer value should be written.</param>
		/// <param name="offset">The offset of the first byte in the array.</param>
		/// <param name="value">The value to write.</param>
		/// <remarks>
		/// Offset + method is significantly faster than BitConverter method with offset.
		/// </remarks>
		public static void WriteUInt32LE( byte[] buffer, int offset, uint value )
		{
			WriteInt32LE( buffer, offset, ( int ) value );
		}

		/// <summary>
		/// Writes integer value to the byte array using LE formatting.
		/// </summary>
		/// <param name="buffer">An array of bytes where the integer value should be written.</param>
		/// <param name="offset">The offset of the first byte in the array.</param>
		/// <param name="value">The value to write.</param>
		/// <remarks>
		/// Offset + method is significantly faster than BitConverter method with offset.
		/// </remarks>
		public static void WriteInt32LE( byte[] buffer, int offset, int value )
		{
			buffer[ offset ] = ( byte ) ( value & 0xff );
			buffer[ ++offset ] = ( byte ) ( value >> 8 & 0xff );
			buffer[ ++offset ] = ( byte ) ( value >> 16 & 0xff );
			buffer[ ++offset ] = ( byte ) ( value >> 24 & 0xff );
		}

		/// <summary>
		/// Writes unsigned long value to the byte array using LE formatting.
		/// </summary>
		/// <param name="buffer">An array of bytes where the unsigned long value should be written.</param>
		/// <param name="offset">The offset of the first byte in the array.</param>
		/// <param name="value">The value to write.</param>
		/// <remarks>
		/// Offset + method is significantly faster than BitConverter method with offset.
		/// </remarks>
		public static void WriteUInt64LE( byte[] buffer, int offset, ulong value )
		{
			WriteInt64LE( buffer, offset, ( long ) value );
		}

		/// <summary>
		/// Writes long value to the byte array using LE formatting.
		/// </summary>
		/// <param name="buffer">An array of bytes where the long value should be written.</param>
		/// <param name="offset">The offset of the first byte in the array.</param>
		/// <param name="value">The value to write.</param>
		/// <remarks>
		/// Offset + method is significantly faster than BitConverter method with offset.
		/// </remarks>
		public static void WriteInt64LE( byte[] buffer, int offset, long value )
		{
			buffer[ offset ] = ( byte ) ( value & 0xff );
			buffer[ ++offset ] = ( byte ) ( value >> 8 & 0xff );
			buffer[ ++offset ] = ( byte ) ( value >> 16 & 0xff );
			buffer[ ++offset ] = ( byte ) ( value >> 24 & 0xff );
			buffer[ ++offset ] = ( byte ) ( value >> 32 & 0xff );
			buffer[ ++offset ] = ( byte ) ( value >> 40 & 0xff );
			buffer[ ++offset ] = ( byte ) ( value >> 48 & 0xff );
			buffer[ ++offset ] = ( byte ) ( value >> 56 & 0xff );
		}

		/// <summary>
		/// Writes unsigned short value to the byte array using BE formatting.
		/// </summary>
		/// <param name="buffer">An array of bytes where the unsigned short value should be written.</param>
		/// <param name="offset">The offset of the first byte in the array.</param>
		/// <param name="value">The value to write.</param>
		/// <remarks>
		/// Offset + method is significantly faster than BitConverter method with offset.
		/// </remarks>
		public static void WriteUInt16( byte[] buffer, int offset, ushort value )
		{
			WriteInt16( buffer, offset, ( short ) value );
		}

		/// <summary>
		/// Writes short value to the byte array using BE formatting.
		/// </summary>
		/// <param name="buffer">An array of bytes where the signed short value should be written.</param>
		/// <param name="offset">The offset of the first byte in the array.</param>
		/// <param name="value">The value to write.</param>
		/// <remarks>
		/// Offset + method is significantly faster than BitConverter method with offset.
		/// </remarks>
		public static void WriteInt16( byte[] buffer, int offset, short value )
		{
			buffer[ offset ] = ( byte ) ( ( value >> 8 ) & 0xff );
			buffer[ ++offset ] = ( byte ) ( value & 0xff );
		}

		/// <summary>
		/// Writes unsigned integer value to the byte array using BE formatting.
		/// </summary>
		/// <param name="buffer">An array of bytes where the unsigned integer value should be written.</param>
		/// <param name="offset">The offset of the first byte in the array.</param>
		/// <param name="value">The value to write.</param>
		/// <remarks>
		/// Offset + method is significantly faster than BitConverter method with offset.
		/// </remarks>
		public static void WriteUInt32( byte[] buffer, int offset, uint value )
		{
			WriteInt32( buffer, offset, ( int ) value );
		}

		/// <summary>
		/// Writes integer value to the byte array using BE formatting.
		/// </summary>
		/// <param name="buffer">An array of bytes where the integer value should be written.</param>
		/// <param name="offset">The offset of the first byte in the array.</param>
		/// <param name="value">The value to write.</param>
		/// <remarks>
		/// Offset + method is significantly faster than BitConverter method with offset.
		/// </remarks>
		public static void WriteInt32( byte[] buffer, int offset, int value )
		{
			buffer[ offset++ ] = ( byte ) ( ( value >> 24 ) & 0xff );
			buffer[ offset++ ] = ( byte ) ( ( value >> 16 ) & 0xff );
			buffer[ offset++ ] = ( byte ) ( ( value >> 8 ) & 0xff );
			buffer[ offset ] = ( byte ) ( value & 0xff );
		}

		/// <summary>
		/// Writes unsigned long value to the byte array using BE formatting.
		/// </summary>
		/// <param name="buffer">An array of bytes where the unsigned long value should be written.</param>
		/// <param name="offset">The offset of the first byte in the array.</param>
		/// <param name="value">The value to write.</param>
		/// <remarks>
		/// Offset + method is significantly faster than BitConverter method with offset.
		/// </remarks>
		public static void WriteUInt64( byte[] buffer, int offset, ulong value )
		{
			WriteInt64( buffer, offset, ( long ) value );
		}

		/// <summary>
		/// Writes long value to the byte array using BE formatting.
		/// </summary>
		/// <param name="buffer">An array of bytes where the long value should be written.</param>
		/// <param name="offset">The offset of the first byte in the array.</param>
		/// <param name="value">The value to write.</param>
		/// <remarks>
		/// Offset + method is significantly faster than BitConverter method with offset.
		/// </remarks>
		public static void WriteInt64( byte[] buffer, int offset, long value )
		{
			buffer[ offset++ ] = ( byte ) ( ( value >> 56 ) & 0xff );
			buffer[ offset++ ] = ( byte ) ( ( value >> 48 ) & 0xff );
			buffer[ offset++ ] = ( byte ) ( ( value >> 40 ) & 0xff );
			buffer[ offset++ ] = ( byte ) ( ( value >> 32 ) & 0xff );
			buffer[ offset++ ] = ( byte ) ( ( value >> 24 ) & 0xff );
			buffer[ offset++ ] = ( byte ) ( ( value >> 16 ) & 0xff );
			buffer[ offset++ ] = ( byte ) ( ( value >> 8 ) & 0xff );
			buffer[ offset ] = ( byte ) ( value & 0xff );
		}

		#endregion

		#region common

		/// <summary>
		/// Trims leading zero bytes form the array.
		/// </summary>
		/// <param name="source">A byte array to trim.</param>
		/// <returns>A trimmed byte array.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="source"/> is null.</exception>
		/// <remarks>
		/// All leading zero bytes are removed from input, yet leading zeros are preserved to the highest bit
		/// of the first byte (except when they are removed all).
		/// </remarks>
		public static byte[] Trim( byte[] source )
		{
			if( source == null )
				throw new ArgumentNullException( "source" );

			// An empty input is treated as zero and yields a single zero byte rather than an empty
			// array.
			if ( source.Length == 0 )
				return new byte[ 1 ];

			// When the first byte is nonzero there is nothing to trim, and the same instance is
			// returned rather than a copy.
			if ( source[ 0 ] != 0 )
				return source;

			int trimmedLength = GetTrimmedLength( source );

			byte[] result = new byte[ trimmedLength ];
			// The significant part is the tail of the array; for example { 0, 0, 5, 7 } has
			// trimmed length 2 and yields { 5, 7 }.
			Array.Copy( source, source.Length - trimmedLength, result, 0, trimmedLength );

			return result;
		}

		/// <summary>
		/// Trims leading zero bytes form the array.
		/// </summary>
		/// <param name="source">A byte array to trim.</param>
		/// <param name="minLength">A minimal length of the array to return.</param>
		/// <param name="maxLength">A maximal length of the array to return.</param>
		/// <param name="createException">A function to create exceptions that describe an error in provided <paramref name="source"/>.</param>
		/// <returns>A normalized byte array. Its length will be in range between <paramref name="minLength"/> and <paramref name="maxLength"/> inclusive.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="source"/> is null.</exception>
		public static byte[] Trim( byte[] source, int minLength, int maxLength, Func<string, Exception> createException )
		{
			if( source == null )
				throw new ArgumentNullException( "source" );

			// An input already of minLength is returned as is, even when it has leading zeros or
			// minLength is outside the expected range.
			if( source.Length == minLength )
				return source;

			for( int i = 0; i < source.Length; i++ )
			{
				if( source[ i ] != 0 )
				{
					// Math.Max keeps at least one byte; the result is left-padded with zeros up to
					// minLength, or grows to the significant length when that is still within
					// maxLength.
					int length = Math.Max( 1, source.Length - i );
					if( length > minLength )
					{
						if( length > maxLength )
						{
							createException = createException ?? ( message => new InvalidOperationException( message ) );
							// The caller-supplied factory shapes the exception type; without one
							// an InvalidOperationException is thrown.
							throw createException( StringUtil.Format( "The integer does not fit into the specified number of bytes ({0}, {1}).", length, maxLength ) );
						}

						minLength = length;
					}

					byte[] result = new byte[ minLength ];
					Array.Copy( source, i, result, minLength - length, length );

					return result;
				}
			}

			// An all-zero or empty input yields minLength zero bytes.
			return new byte[ minLength ];
		}

		/// <summary>
		/// Returns length of significant part of provided array. Leading zero bytes will not be returned with the resulting array.
		/// </summary>
		/// <param name="source">A byte array.</param>
		/// <returns>Length of significant part of the array.</returns>
		public static int GetTrimmedLength( byte[] source )
		{
			// Null yields 0, but an empty non-null array fails when index 0 is read.
			if( source == null )
				return 0;

			// we can do early break
			if( source[ 0 ] != 0 )
				return source.Length;

			for( int i = 0; i < source.Length; i++ )
			{
				if( source[ i ] != 0 )
					return Math.Max( 1, source.Length - i );
			}

			// An all-zero input still counts as one byte so zero is represented by a single zero
			// byte.
			return 1;
		}

		/// <summary>
		/// Pads provided byte array with leading zero-byte (if necessary) so the result could be used as a positive big integer.
		/// </summary>
		/// <param name="value">An array of bytes to ensure that is not considered as a signed (negative) integer.</param>
		/// <returns>The value or a value prepended with  a zero byte.</returns>
		public static byte[] Pad( byte[] value )
		{
			if( value == null )
				throw new ArgumentNullException( nameof( value ) );

			if( value.Length == 0 )
				return new byte[ 1 ];

			// pads empty array with zero-value byte
			// pads array with leading zero byte so it could not be considered as negative number
			if( value[ 0 ] >= 128 )
				value = Pad( value, value.Length + 1 );

			return value;
		}

		/// <summary>
		/// Pads provided byte array to have at least specified length. Returned array will be prepended with leading zero-bytes when necessary.
		/// </summary>
		/// <param name="value">An array of bytes to ensure that is not considered as a signed (negative) integer.</param>
		/// <param name="minimumLength">A minumum length of the resulting array.</param>
		/// <returns>The value or a value prepended with a zero byte(s).</returns>
		public static byte[] Pad( byte[] value, int minimumLength )
		{
			if( value.Length >= minimumLength )
				return value;

			byte[] result = new byte[ minimumLength ];

			// Copying at the offset right-aligns the value, giving zero bytes in front; the input
			// itself is returned unchanged when it is already long enough.
			value.CopyTo( result, minimumLength - value.Length );

			return result;
		}

		/// <summary>
		/// Normalizes the specified byte array so it ca be used as a positive big integer number.
		/// </summary>
		/// <param name="value">An array of bytes to normalize.</param>
		/// <returns>A normalized array of bytes that is not considered as a signed (negative) integer.</returns>
		public static byte[] NormalizePositiveBigInt( byte[] value )
		{
			// handle zero
			if( value.Length == 0 )
				return new byte[ 1 ];

			// check if the value is leading with >= 128 (interpreted as sign bit)
			byte MSB = value[ 0 ];
			// A leading byte of 128 or more would read as negative, so one zero byte is prepended;
			// for example { 0x80 } becomes { 0x00, 0x80 }.
			if( MSB >= 128 )
			{
				byte[] result = new byte[ value.Length + 1 ];
				value.CopyTo( result, 1 );
				return result;
			}

			// check if zero-prepended
			if( MSB > 0 )
				return value;

			// Leading zeros are skipped to find the first significant byte; only the minimal
			// sign-safe prefix is kept.
			for( int i = 1; i < value.Length; i++ )
			{
				MSB = value[ i ];
				if( MSB == 0 )
					continue;

				// check in-array prepended sign bit

				if( MSB >= 128 )
				{
					// no zero bytes
					if( i == 1 )
						return value;

					// Stepping back one keeps a single zero byte in front of a high first
					// significant byte so the value stays positive; for example { 0, 0, 0x80 }
					// becomes { 0, 0x80 }.
					i--;
				}

				// reduce array
				byte[] result = new byte[ value.Length - i ];
				Array.Copy( value, i, result, 0, result.Length );
				return result;
			}

			// zeroes only
			return new byte[ 1 ];
		}

		/// <summary>
		/// Normalizes the specified byte array so it fits within the specified length.
		/// </summary>
		/// <param name="value">An array of bytes to normalize.</param>
		/// <param name="requiredLength">Required length of the normalized array.</param>
		/// <returns>A normalized array of bytes fitting within the specified <paramref name="requiredLength"/>.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="value"/> is null.</exception>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="requiredLength"/> is negative.</exception>
		/// <exception cref="ArgumentException"><paramref name="value"/> would not fit into the required length without a data loss (e.g. more significant bytes cannot be trimmed).</exception>
		public static byte[] Normalize( byte[] value, int requiredLength )
		{
			if( value == null )
				throw new ArgumentNullException( nameof( value ) );

			if ( requiredLength < 0 )
				throw new ArgumentOutOfRangeException( nameof( requiredLength ) );

			int lengthDifference = value.Length - requiredLength;

			// input length is too long
			if ( lengthDifference > 0 )
			{
				// verify that leading bytes are zero

				for ( int i = 0; i < lengthDifference; i++ )
				{
					// Extra leading bytes may only be dropped if they are all zero; otherwise
					// significant data would be lost.
					if ( value[ i ] != 0 )
						throw new ArgumentException( StringUtil.Format( "Value is too long. Expected {0}, got {1}.", requiredLength, value.Length ) );
				}

				// copy bytes without leading zeros to resulting array

				byte[] result = new byte[ requiredLength ];
				Array.Copy( value, lengthDifference, result, 0, result.Length );
				return result;
			}
			else if ( lengthDifference < 0 )
			{
				// neded padding with leading zeros

				byte[] result = new byte[ requiredLength ];
				// Shorter input is right-aligned, so { 1, 2 } with requiredLength 4 becomes { 0,
				// 0, 1, 2 }.
				Array.Copy( value, 0, result, -lengthDifference, value.Length );
				return result;
			}
			else
			{
				// has expected length
				return value;
			}
		}

		/// <summary>
		/// Concatenates provided byte arrays.
		/// </summary>
		/// <param name="arrays">Two or more arrays to be concatenated.</param>
		/// <returns>An array with length being sum of lengths of the source arrays.</returns>
		public static byte[] Concat( params byte[][] arrays )
		{
			int outputLength = 0;
			foreach ( byte[] array in arrays )
				outputLength += array.Length;

			byte[] result = new byte[ outputLength ];

			int i = 0;
			foreach ( byte[] array in arrays )
			{
				// Empty arrays are skipped, but every entry is read for its length, so a null
				// entry throws.
				if ( array.Length != 0 )
				{
					Array.Copy( array, 0, result, i, array.Length );
					i += array.Length;
				}
			}

			return result;
		}

		/// <summary>
		/// Concatenates provided byte arrays.
		/// </summary>
		/// <param name="array1">First array to be concatenated.</param>
		/// <param name="array2">Second array to be concatenated.</param>
		/// <returns>An array with length being sum of lengths of the source arrays.</returns>
		public static byte[] Concat( byte[] array1, byte[] array2 )
		{
			int length1 = array1.Length;
			int length2 = array2.Length;
			byte[] buffer = new byte[ length1 + length2 ];
			array1.CopyTo( buffer, 0 );
			array2.CopyTo( buffer, length1 );

			return buffer;
		}

		/// <summary>
		/// Compares two byte arrays.
		/// </summary>
		/// <param name="a">The first value to compare.</param>
		/// <param name="b">The second value to compare.</param>
		/// <returns>On success, it returns 'true'. When comparsion failed, it returns 'false'.</returns>
		public static bool Compare( byte[] a, byte[] b )
		{
			// Identical references, including two nulls, are equal without a scan.
			if ( a == b )
				return true;
			if ( ( a == null ) || ( b == null ) )
				return false;
			if ( a.Length != b.Length )
				return false;

			for ( int i = 0; i < a.Length; i++ )
			{
				if ( a[ i ] != b[ i ] )
					return false;
			}

			return true;
		}

		/// <summary>
		/// Compares two byte arrays.
		/// </summary>
		/// <param name="array1">A first array to compare.</param>
		/// <param name="offset1">An offset of the first byte in the first arrary to compare.</param>
		/// <param name="array2">A second array to compare.</param>
		/// <param name="offset2">An offset of the first byte in the second arrary to compare.</param>
		/// <param name="count">A number of bytes to compare.</param>
		/// <returns>On success, it returns 'true'. When comparsion failed, it returns 'false'.</returns>
		public static bool Compare( byte[] array1, int offset1, byte[] array2, int offset2, int count )
		{
			// Two null arrays count as equal and a single null as unequal, before any range
			// checks.
			if ( ( array1 == null ) && ( array2 == null ) )
				return true;

			if ( ( array1 == null ) || ( array2 == null ) )
				return false;

			// also internally ensures ArgumentOutOfRangeException
			hlyiy.PlatformUtils.CheckBufferArguments( array1, offset1, count );
			hlyiy.PlatformUtils.CheckBufferArguments( array2, offset2, count );

			int index1 = offset1;
			int index2 = offset2;

			for( int i = count; i > 0; i-- )
			{
				if( array1[ index1++ ] != array2[ index2++ ] )
					return false;
			}

			return true;
		}

		/// <summary>
		/// Compares two byte arrays in constant duration in case they have the same length.
		/// </summary>
		/// <param name="array1">A first array to compare.</param>
		/// <param name="offset1">An offset of the first byte in the first arrary to compare.</param>
		/// <param name="array2">A second array to compare.</param>
		/// <param name="offset2">An offset of the first byte in the second arrary to compare.</param>
		/// <param name="count">A number of bytes to compare.</param>
		/// <returns>On success, it returns 'true'. When comparsion failed, it returns 'false'.</returns>
		[ MethodImpl( MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization ) ]
		public static bool CompareConstantTime( byte[] array1, int offset1, byte[] array2, int offset2, int count )
		{
			if ( ( array1 == null ) && ( array2 == null ) )
				return true;

			if ( ( array1 == null ) || ( array2 == null ) )
				return false;

			// also internally ensures ArgumentOutOfRangeException
			hlyiy.PlatformUtils.CheckBufferArguments( array1, offset1, count );
			hlyiy.PlatformUtils.CheckBufferArguments( array2, offset2, count );

			// Every byte is compared with no early exit, so the duration depends on count and not
			// on where the first difference is.
			bool error = false;
			for ( int i = 0; i < count; i++ )
				error |= !( array1[ offset1++ ] == array2[ offset2++ ] );

			return !error;
		}

		/// <summary>
		/// Compares two byte arrays in constant duration in case they have the same length.
		/// </summary>
		/// <param name="arrayView1">A first array to compare.</param>
		/// <param name="arrayView2">A second array to compare.</param>
		/// <returns>On success, it returns 'true'. When comparsion failed, it returns 'false'.</returns>
		[ MethodImpl( MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization ) ]
		public static bool CompareConstantTime( ArrayView<byte> arrayView1, ArrayView<byte> arrayView2 )
		{
			// Two empty views are equal; a length mismatch returns early, so constant time holds
			// only for equal lengths.
			if ( ( arrayView1.IsEmpty && arrayView2.IsEmpty ) )
				return true;

			if ( arrayView1.Length != arrayView2.Length )
				return false;

			// Contiguous views go to the array-based overload, which avoids indexer calls per
			// byte.
			if ( arrayView1.IsContiguous && arrayView2.IsContiguous )
				return CompareConstantTime( arrayView1.Array, arrayView1.Offset, arrayView2.Array, arrayView2.Offset, arrayView2.Length );

			bool error = false;
			int i = 0;

			// 1. Unrolled loop

			while ( i + 15 < arrayView1.Length )
			{
				// The sixteen steps per pass reduce loop overhead; the trailing loop below handles
				// the remaining 0 to 15 bytes.
				error |= !( arrayView1[ i ] == arrayView2[ i++ ] );
				error |= !( arrayView1[ i ] == arrayView2[ i++ ] );
				error |= !( arrayView1[ i ] == arrayView2[ i++ ] );
				error |= !( arrayView1[ i ] == arrayView2[ i++ ] );
				error |= !( arrayView1[ i ] == arrayView2[ i++ ] );
				error |= !( arrayView1[ i ] == arrayView2[ i++ ] );
				error |= !( arrayView1[ i ] == arrayView2[ i++ ] );
				error |= !( arrayView1[ i ] == arrayView2[ i++ ] );

				error |= !( arrayView1[ i ] == arrayView2[ i++ ] );
				error |= !( arrayView1[ i ] == arrayView2[ i++ ] );
				error |= !( arrayView1[ i ] == arrayView2[ i++ ] );
				error |= !( arrayView1[ i ] == arrayView2[ i++ ] );
				error |= !( arrayView1[ i ] == arrayView2[ i++ ] );
				error |= !( arrayView1[ i ] == arrayView2[ i++ ] );
				error |= !( arrayView1[ i ] == arrayView2[ i++ ] );
				error |= !( arrayView1[ i ] == arrayView2[ i++ ] );
			}

			// 2. Remaining bytes

			for ( ; i < arrayView1.Length; i++ )
				error |= !( arrayView1[ i ] == arrayView2[ i ] );

			return !error;
		}

		/// <summary>
		/// Creates a new array with the same content like the specified array.
		/// </summary>
		/// <param name="buffer">A buffer to clone.</param>
		/// <returns>A new array with a copy of the specified source.</returns>
		public static byte[] Clone( this byte[] buffer )
		{
			if( buffer == null )
				throw new ArgumentNullException( nameof( buffer ) );

			return (byte[]) buffer.Clone();
		}

		/// <summary>
		/// Creates a new array with a chunk from the specified array.
		/// </summary>
		/// <param name="buffer">A buffer to clone.</param>
		/// <param name="offset">A zero-based array index at which to begin.</param>
		/// <param name="count">The number of elements to retrieve.</param>
		/// <returns>A new array with a copy of a chunk from the specified source.</returns>
		public static byte[] Clone( this byte[] buffer, int offset, int count )
		{
			if( buffer == null )
				throw new ArgumentNullException( nameof( buffer ) );

			// also internally checks validity of parameters
			hlyiy.PlatformUtils.CheckBufferArguments( buffer, offset, count );

			var clone = new byte[ count ];
			Array.Copy( buffer, offset, clone, 0, count );

			return clone;
		}

		/// <summary>
		/// Creates a new array with a chunk from the specified array.
		/// </summary>
		/// <param name="buffer">A buffer to clone.</param>
		/// <param name="offset">A zero-based array index at which to begin.</param>
		/// <param name="count">The number of elements to retrieve.</param>
		/// <returns>A new array with a copy of a chunk from the specified source.</returns>
		/// <remarks>
		/// This method is optimized to bring most performance at the expense of inappropriate parameter checks.
		/// </remarks>
		public static byte[] CloneUnlessWhole( byte[] buffer, int offset, int count )
		{
			// Buffer is checked for null here only on the offset 0 path; other offsets rely on the
			// checks in Clone.
			if( offset == 0 )
			{
				if( buffer == null )
					throw new ArgumentNullException( nameof( buffer ) );

				// A whole-array request at offset 0 returns the same instance, so callers must not
				// modify the result when they expect a private copy.
				if( buffer.Length == count )
					return buffer;
			}

			return Clone( buffer, offset, count );
		}

		#endregion

		#region bitwise

		/// <summary>
		/// Checks if it is needed to XOR the data backward because the begging of the output buffer overlaps the input region.
		/// </summary>
		public static bool IsForwardOverlap( byte[] input, int inOffset, byte[] output, int outOffset, int count )
		{
			// Overlap is reported only when both refer to the same array and output starts
			// strictly after the input start but before its end; for example inOffset 0, outOffset
			// 2, count 4 overlaps.
			return input == output && inOffset < outOffset && inOffset + count > outOffset;
		}

		/// <summary>
		/// Computes binary exclusive disjunction between two arrays.
		/// </summary>
		/// <param name="X">The first array of bytes.</param>
		/// <param name="offsetX">An offset of the first byte in the first array.</param>
		/// <param name="Y">The second array of bytes.</param>
		/// <param name="offsetY">An offset of the first byte in the second array.</param>
		/// <param name="output">An output array where result will be stored.</param>
		/// <param name="offset">An offset of the first byte in output array.</param>
		/// <param name="count">A number of bytes to process.</param>
		/// <remarks>
		/// Offset + method is significantly faster than old fashioned for loop with offset.
		/// </remarks>
		public static void Xor( byte[] X, int offsetX, byte[] Y, int offsetY, byte[] output, int offset, int count )
		{
			// Only a forward overlap, where output starts inside a source range, needs the
			// backward pass; writing forward would overwrite source bytes before they are read.
			if( IsForwardOverlap( X, offsetX, output, offset, count ) || IsForwardOverlap( Y, offsetY, output, offset, count ) )
			{
				// overlap, XOR backward to not write into source area
				XorFastBackward( X, offsetX, Y, offsetY, output, offset, count );
			}
			else
			{
				// do the XOR forward
				XorFastForward( X, offsetX, Y, offsetY, output, offset, count );
			}
		}

		// XOR forward
		private static void XorFastForward( byte[] X, int offsetX, byte[] Y, int offsetY, byte[] output, int offset, int count )
		{
			int currentCount = count;

			// forward XOR by integers
			while( currentCount >= sizeof( int ) )
			{
				// Four bytes are packed little-endian and unpacked in the same order, so byte
				// order has no effect on the result; packing only cuts per-byte work.
				int x = X[ offsetX++ ] | X[ offsetX++ ] << 8 | X[ offsetX++ ] << 16 | X[ offsetX++ ] << 24;
				int y = Y[ offsetY++ ] | Y[ offsetY++ ] << 8 | Y[ offsetY++ ] << 16 | Y[ offsetY++ ] << 24;
				int xor = x ^ y;

				output[ offset++ ] = ( byte ) xor;
				output[ offset++ ] = ( byte ) ( xor >> 8 );
				output[ offset++ ] = ( byte ) ( xor >> 16 );
				output[ offset++ ] = ( byte ) ( xor >> 24 );

				currentCount -= sizeof( int );
			}

			// forward XOR by bytes
			while( currentCount > 0 )
			{
				output[ offset++ ] = ( byte ) ( X[ offsetX++ ] ^ Y[ offsetY++ ] );
				currentCount--;
			}
		}

		// XOR backward
		private static void XorFastBackward( byte[] X, int offsetX, byte[] Y, int offsetY, byte[] output, int offset, int count )
		{
			// note: when this methods is called, the buffers overlaps

			int xOffset = count - 1;
			// Offsets are moved to the last byte of each range because the backward pass starts
			// from the end.
			int currentOffsetX = offsetX + xOffset;
			int currentOffsetY = offsetY + xOffset;
			int currentOffsetOutput = offset + xOffset;
			int currentCount = count;

			XorBackwardScalar( X, currentOffsetX, Y, currentOffsetY, output, currentOffsetOutput, currentCount );
		}

		// backward XOR algorithm
		private static void XorBackwardScalar( byte[] X, int currentOffsetX, byte[] Y, int currentOffsetY, byte[] output, int currentOffsetOutput, int count )
		{
			// XOR backward by integers
			int integerSize = sizeof( int );
			while( count >= integerSize )
			{
				// Reading backward gathers the highest-index byte into the lowest bits, and the
				// writes below put those bits back at the same highest index, so each byte keeps
				// its position.
				int x = X[ currentOffsetX-- ] | X[ currentOffsetX-- ] << 8 | X[ currentOffsetX-- ] << 16 | X[ currentOffsetX-- ] << 24;
				int y = Y[ currentOffsetY-- ] | Y[ currentOffsetY-- ] << 8 | Y[ currentOffsetY-- ] << 16 | Y[ currentOffsetY-- ] << 24;

				int xor = x ^ y;

				output[ currentOffsetOutput-- ] = ( byte ) xor;
				output[ currentOffsetOutput-- ] = ( byte ) ( xor >> 8 );
				output[ currentOffsetOutput-- ] = ( byte ) ( xor >> 16 );
				output[ currentOffsetOutput-- ] = ( byte ) ( xor >> 24 );

				count -= integerSize;
			}

			// XOR backward by bytes
			while( count > 0 )
			{
				output[ currentOffsetOutput-- ] = ( byte ) ( X[ currentOffsetX-- ] ^ Y[ currentOffsetY-- ] );
				count--;
			}
		}

		#endregion

		#region comparison

		/// <summary>
		/// Indicates whether the specified <see cref="byte"/> array is null or an empty array.
		/// </summary>
		/// <param name="value">The array to test.</param>
		public static bool IsNullOrEmpty( byte[] value )
		{
			return value == null || value.Length == 0;
		}

		/// <summary>
		/// Gets the index of the first occurence of the specific value in the array.
		/// </summary>
		/// <param name="array">Array to search in.</param>
		/// <param name="value">Value to return index of.</param>
		/// <param name="offset">Lower position to start search at.</param>
		/// <param name="count">Amount of bytes to search.</param>
		/// <returns>First index of the specific value in the array.</returns>
		public static int IndexOf( byte[] array, byte[] value, int offset, int count )
		{
			// The first byte of the pattern is located with Array.IndexOf, and each candidate is
			// then checked against the rest of the pattern.
			var index = Array.IndexOf( array, value[ 0 ], offset, count );

			if( index < 0 )
				return -1;

			var to = offset + count;

			while( index >= 0 )
			{
				int sourceIndex = index; // search index
				int searchedIndex = 0; // value index

				// The pattern index advances first, so a one-byte pattern matches immediately; the
				// source index is bounded by offset plus count.
				while( ++searchedIndex < value.Length && ++sourceIndex < to)
				{
					if( value[ searchedIndex ] != array[ sourceIndex ] )
					{
						break;
					}
				}

				if( searchedIndex == value.Length ) // if end of searched pattern is reached
				{
					return index;
				}
				else if( sourceIndex == to ) // if end of serched range is reached
				{
					// Reaching the end of the range during a partial match means no later
					// candidate can fit the whole pattern either.
					return -1;
				}
				else
				{
					index += 1;
					// The search resumes one past the failed candidate with the count shrunk so it
					// never passes offset plus count.
					index = Array.IndexOf( array, value[ 0 ], index, to - index );
				}
			}

			return -1;
		}

		#endregion
	}
}
