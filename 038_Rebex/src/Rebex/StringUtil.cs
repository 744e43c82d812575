using System;
using System.IO;
using System.Text;
using System.Globalization;
#pragma warning disable 1591

namespace Rebex
{
	/// <summary>
	/// Thin wrappers that use invariant culture and throw ArgumentNullException for null input
	/// strings, plus hex, base32 and character-class helpers.
	/// </summary>
	internal static class StringUtil
	{
		/// <summary>
		/// Reverses order of chars in value.
		/// </summary>
		/// <param name="value">
		/// The string to reverse.
		/// </param>
		/// <returns>
		/// New reversed string.
		/// </returns>
		public static string Reverse(this string value)
		{
			if (value == null)
				throw new ArgumentNullException("value");

			// length holds the last index. For an empty string it is -1, so the loop is skipped
			// and an empty string is returned. The reversal works on UTF-16 code units, not on
			// combined characters.
			int length = value.Length - 1;
			char[] array = new char[value.Length];

			for (int i = 0; i <= length; i++)
				array[length - i] = value[i];

			return new string(array);
		}

		/// <summary>
		/// Specifies position index of the last occurrence of a specified
		/// character within the string.
		/// </summary>
		/// <param name="str">
		/// A string to find the character in.
		/// </param>
		/// <remarks>
		///   This method throws an exception when the string is null.
		/// </remarks>
		/// <param name="value">
		/// A character to find in the string.
		/// </param>
		/// <returns>
		/// Position index of the last occurrence.
		/// </returns>
		public static int LastIndexOf(string str, char value)
		{
			if (str == null)
				throw new ArgumentNullException("str", "String cannot be null.");
			return str.LastIndexOf(value);
		}

		/// <summary>
		///   Specifies position index of the last occurrence of any character
		///   given in the array.
		/// </summary>
		/// <param name="str">
		/// A string to find the character in.
		/// </param>
		/// <param name="anyOf">
		/// The array containing characters to find
		/// </param>
		/// <returns>
		///   Position index of the last occurrence.
		/// </returns>
		public static int LastIndexOfAny(string str, params char[] anyOf)
		{
			if (str == null)
				throw new ArgumentNullException("str", "String cannot be null.");
			return str.LastIndexOfAny(anyOf);
		}

		/// <summary>
		///   Specifies position index of the first occurrence of any character
		///   given in the array.
		/// </summary>
		/// <param name="str">
		/// A string to find the character in.
		/// </param>
		/// <param name="anyOf">
		/// The array containing characters to find.
		/// </param>
		/// <returns>
		/// Position index of the first occurrence.
		/// </returns>
		public static int IndexOfAny(string str, params char[] anyOf)
		{
			if (str == null)
				throw new ArgumentNullException("str", "String cannot be null.");
			return str.IndexOfAny(anyOf);
		}


		/// <summary>
		/// Determines whether a substring which is a string
		/// is in this instance of a String.
		/// </summary>
		/// <param name="str">
		/// A string to find the substring in.
		/// </param>
		/// <param name="value">
		/// The string to seek.
		/// </param>
		/// <returns>
		/// True if the specified String occurs within this string, false if
		/// it doesn't.
		/// </returns>
		public static bool Contains(string str, string value)
		{
			if (str == null)
				throw new ArgumentNullException("str", "String cannot be null.");
			return str.Contains(value);
		}

		/// <summary>
		/// Determines whether a substring which is a string
		/// is in this instance of a String regarding appropriate
		/// options.
		/// </summary>
		/// <param name="str">
		/// A string to find the substring in.
		/// </param>
		/// <param name="value">
		/// The string to seek.
		/// </param>
		/// <param name="comparison">
		/// Options for the comparison.
		/// </param>
		/// <returns>
		/// True if the specified String occurs within this string, false if
		/// it doesn't.
		/// </returns>
		public static bool Contains(string str, string value, StringComparison comparison)
		{
			if (str == null)
				throw new ArgumentNullException("str", "String cannot be null.");
			// An empty value is found at index 0, so it always counts as contained.
			return str.IndexOf(value, comparison) >= 0;
		}

		/// <summary>
		///   Indicates whether the specified string is null, empty, or consists
		///   only of white-space characters.
		/// </summary>
		/// <param name="value">
		///   The string to test.
		/// </param>
		/// <returns>
		///   True if value parameter is null, empty or white-space only; otherwise, false.
		/// </returns>
		public static bool IsNullOrWhiteSpace(string value)
		{
			return String.IsNullOrWhiteSpace(value);
		}

		/// <summary>
		///   Formats the given arguments using invariant culture. When there are no arguments,
		///   the format string is returned unchanged.
		/// </summary>
		/// <param name="format">
		///   A composite format string
		/// </param>
		/// <param name="args">
		///   The objects to format.
		/// </param>
		/// <returns>
		///   The string representation of the arguments formatted using invariant culture.
		/// </returns>
		public static string FormatIfArgs(string format, params object[] args)
		{
			// With no arguments the format string is not parsed, so braces come back as written.
			// Format would throw on a string such as "{x}".
			if (args == null || args.Length == 0)
				return format;
			else
				return String.Format(CultureInfo.InvariantCulture, format, args);
		}

		/// <summary>
		///   Combines a specifed array of strings into a single string, using a
		///   specified separator between each member.
		/// </summary>
		/// <param name="separator">
		/// The System.String to use as the separator.
		/// </param>
		/// <param name="values">
		/// An array of strings to concatenate.
		/// </param>
		/// <returns>
		/// A string that consists of the members of values delimited by the separator
		/// string.
		/// </returns>
		public static string Join(string separator, System.Collections.Generic.IEnumerable<string> values)
		{
			return String.Join(separator, values);
		}

		/// <summary>
		///   Combines an array of items (objects) into a single string, using a
		///   specified separator between each member.
		/// </summary>
		/// <param name="separator">
		/// The System.String to use as the separator.
		/// </param>
		/// <param name="values">
		/// An array of objects to concatenate.
		/// </param>
		/// <returns>
		/// A string that consists of the members of values delimited by the separator
		/// string.
		/// </returns>
		/// <typeparam name="T">
		/// The type of the members of <paramref name="values"/>.
		/// </typeparam>
		public static string Join<T>(string separator, System.Collections.Generic.IEnumerable<T> values)
		{
			return String.Join<T>(separator, values);
		}

		/// <summary>
		///   Concatenates an array of strings a single string.
		/// </summary>
		/// <param name="values">
		///   An array of strings to concatenate.
		/// </param>
		/// <returns>
		///   The concatenated string.
		/// </returns>
		public static string Concat(params string[] values)
		{
			if (values == null)
				throw new ArgumentNullException("values");
			return String.Concat(values);
		}

		/// <summary>
		///   Concatenates an array of objects to a single string using formatting
		///   from the invariant culture. Null items are skipped.
		/// </summary>
		/// <param name="values">
		///   An array of objects to concatenate.
		/// </param>
		/// <returns>
		///   The concatenated string.
		/// </returns>
		public static string ConcatObjects(params object[] values)
		{
			if (values == null)
				throw new ArgumentNullException("values");

			StringBuilder sb = new StringBuilder();

			// Null items add nothing. Each remaining item is formatted with invariant culture, so
			// 1.5 always appears as "1.5".
			foreach (object obj in values)
				if (obj != null)
					sb.AppendFormat(CultureInfo.InvariantCulture, "{0}", obj);

			return sb.ToString();
		}

		/// <summary>
		///   Replaces the format item in a specified System.String with the text equivalent of the value of a
		///   corresponding System.Object instance in a specified array using invariant culture.
		/// </summary>
		/// <param name="format">
		///   A composite format string.
		/// </param>
		/// <param name="args">
		///   An System.Object[] containing zero or more objects to format.
		/// </param>
		/// <returns>
		///   A copy of format in which the format items have been replaced by the System.String equivalent of the
		///   corresponding instances of System.Object in args.
		/// </returns>
		public static string Format(string format, params object[] args)
		{
			// All Format overloads use invariant culture, so numbers and dates in messages do not
			// depend on the thread's culture.
			return String.Format(CultureInfo.InvariantCulture, format, args);
		}

		/// <summary>
		///   Replaces the format item in a specified string with the text equivalent of the value of a
		///   corresponding object instance using invariant culture.
		/// </summary>
		/// <param name="format">
		///   A composite format string.
		/// </param>
		/// <param name="arg0">
		///   The object to format.
		/// </param>
		/// <returns>
		///   A copy of format in which the format items have been replaced by the string equivalent of the
		///   corresponding instances of object in args.
		/// </returns>
		public static string Format(string format, object arg0)
		{
			return String.Format(CultureInfo.InvariantCulture, format, arg0);
		}

		/// <summary>
		///   Replaces the format item in a specified string with the text equivalent of the value of a
		///   corresponding object instance using invariant culture.
		/// </summary>
		/// <param name="format">
		///   A composite format string.
		/// </param>
		/// <param name="arg0">
		///   The first object to format.
		/// </param>
		/// <param name="arg1">
		///   The second object to format.
		/// </param>
		/// <returns>
		///   A copy of format in which the format items have been replaced by the string equivalent of the
		///   corresponding instances of object in args.
		/// </returns>
		public static string Format(string format, object arg0, object arg1)
		{
			return String.Format(CultureInfo.InvariantCulture, format, arg0, arg1);
		}

		/// <summary>
		///   Replaces the format item in a specified string with the text equivalent of the value of a
		///   corresponding object instance using invariant culture.
		/// </summary>
		/// <param name="format">
		///   A composite format string.
		/// </param>
		/// <param name="arg0">
		///   The first object to format.
		/// </param>
		/// <param name="arg1">
		///   The second object to format.
		/// </param>
		/// <param name="arg2">
		///   The third object to format.
		/// </param>
		/// <returns>
		///   A copy of format in which the format items have been replaced by the string equivalent of the
		///   corresponding instances of object in args.
		/// </returns>
		public static string Format(string format, object arg0, object arg1, object arg2)
		{
			return String.Format(CultureInfo.InvariantCulture, format, arg0, arg1, arg2);
		}

		/// <summary>
		/// Replaces all occurrences of a specified string in the current
		/// System.String object with another specified string.
		/// </summary>
		/// <param name="str">
		/// The string to be changed.
		/// </param>
		/// <param name="oldValue">
		/// String to find.
		/// </param>
		/// <param name="newValue">
		/// String to be put in place of all found.
		/// </param>
		/// <returns>
		/// A new String or the same String instance.
		/// </returns>
		public static string Replace(string str, string oldValue, string newValue)
		{
			if (str == null)
				throw new ArgumentNullException("str", "String cannot be null.");
			return str.Replace(oldValue, newValue);
		}

		/// <summary>
		/// Returns a new System.Char object whose value is
		/// the lowercase equivalent of the specified System.Char
		/// object.
		/// </summary>
		/// <param name="c">
		/// The character to convert.
		/// </param>
		/// <returns>
		/// The lowercase equivalent of c, or the unchanged value of c, if c is already
		/// lowercase or not alphabetic.
		/// </returns>
		public static char ToLowerInvariant(char c)
		{
			return Char.ToLower(c, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Returns a new System.Char object whose value is the uppercase equivalent
		/// of the specified System.Char object.
		/// </summary>
		/// <param name="c">
		/// The System.Char to convert.
		/// </param>
		/// <returns>
		/// The uppercase equivalent of c, or the unchanged value of c, if c is already
		/// uppercase or not alphabetic.
		/// </returns>
		public static char ToUpperInvariant(char c)
		{
			return Char.ToUpper(c, CultureInfo.InvariantCulture);
		}

		/// <summary>
		///   Converts a string of hexadecimal digits into a byte array.
		/// </summary>
		/// <param name="data">
		///   A string to convert.
		/// </param>
		/// <returns>
		///   Array of bytes.
		/// </returns>
		public static byte[] FromHex(string data)
		{
			if (data == null)
				throw new ArgumentNullException("data", "String cannot be null.");
			if (data.Length == 0)
				return new byte[0];
			// Each byte needs exactly two digits, so an odd length is rejected before any
			// conversion.
			if ((data.Length % 2) == 1)
				throw new System.ArgumentException("String has invalid length.", "data");

			byte[] buffer = new byte[data.Length / 2];

			for (int i = 0, j = 0; i < buffer.Length; i++, j += 2)
				buffer[i] = (byte)((GetFromHex(data, j) << 4) | GetFromHex(data, j + 1));

			return buffer;
		}


		/// <summary>
		///   Converts one hexadecimal digit into its value.
		/// </summary>
		/// <param name="data">
		///   The string which contains character to convert.
		/// </param>
		/// <param name="index">
		///   The index of the character to convert.
		/// </param>
		/// <returns>
		///   Hexadecimal value of the digit. 0 to 15.
		/// </returns>
		private static int GetFromHex(string data, int index)
		{
			char chr = data[index];

			// Only ASCII hex digits are accepted, in either case. The index in the exception is
			// the position within data.
			if (chr >= '0' && chr <= '9') return  chr - '0';
			if (chr >= 'a' && chr <= 'f') return (chr - 'a') + 10;
			if (chr >= 'A' && chr <= 'F') return (chr - 'A') + 10;

			throw new FormatException(StringUtil.Format("Character at position {0} is not a valid hexadecimal digit.", index));
		}


		/// <summary>
		///   Converts a byte array into a string of hexadecimal digits.
		/// </summary>
		/// <param name="data">
		///   An array of bytes.
		/// </param>
		/// <returns>
		///   Converted string.
		/// </returns>
		public static string ToHex(byte[] data)
		{
			StringBuilder sb = new StringBuilder();
			Rebex.Utils.StringBuilderExtensions.AppendHex(sb, data);
			return sb.ToString();
		}

		/// <summary>
		///   Converts the string representation of a number to its 32-bit signed integer equivalent.
		/// </summary>
		/// <param name="s">
		///   A string representing a number to convert.
		/// </param>
		/// <param name="result">
		///   Converted value.
		/// </param>
		/// <returns>
		///   True if the parsing succeeded.
		/// </returns>
		public static bool TryParseInt(string s, out int result)
		{
			// Unlike the Format helpers, this parses with the current culture.
			return Int32.TryParse(s, out result);
		}

		/// <summary>
		///   Converts the string representation of a number to its 64-bit signed integer equivalent.
		/// </summary>
		/// <param name="s">
		///   A string representing a number to convert.
		/// </param>
		/// <param name="result">
		///   Converted value.
		/// </param>
		/// <returns>
		///   True if the parsing succeeded.
		/// </returns>
		public static bool TryParseLong(string s, out long result)
		{
			return Int64.TryParse(s, out result);
		}

		/// <summary>
		///   Converts string to <see cref="DateTime"/> value.
		/// </summary>
		/// <param name="s">
		///   String to convert
		/// </param>
		/// <param name="result">
		///   <see cref="DateTime"/> result.
		/// </param>
		/// <returns>
		///   True if the date string was succesfully converted.
		/// </returns>
		public static bool TryParseDateTime(string s, out DateTime result)
		{
			// Parses with the current culture and its date formats, not the invariant culture.
			return DateTime.TryParse(s, out result);
		}

		/// <summary>
		///   Parses a <paramref name="value"/> string representation of
		///   an enumerated constant and convert it to an equivalent
		///   enumerated <paramref name="result"/> object.
		/// </summary>
		/// <typeparam name="TEnum">
		///  The enumeration type to stake a value.
		/// </typeparam>
		/// <param name="value">
		///   The string representation of the enumeration name
		///   to convert.
		/// </param>
		/// <param name="ignoreCase">
		///   True to ignore case while evaluating the value. 
		/// </param>
		/// <param name="result">
		///   The converted enumerated constant.
		/// </param>
		/// <returns>
		///   True when the string has been successfully converted
		///   to its <typeparamref name="TEnum"/> representation.
		/// </returns>
		public static bool TryParseEnum<TEnum>(string value, bool ignoreCase, out TEnum result)
			where TEnum : struct
		{
			// Enum.TryParse also accepts numeric strings, so "5" succeeds even when no member has
			// the value 5.
			return Enum.TryParse<TEnum>(value, ignoreCase, out result);
		}

		/// <summary>
		///   Gets timesone based on its name/abreviation.
		/// </summary>
		/// <param name="zone">
		///   Time zone abbreviation.
		/// </param>
		/// <returns>
		///   The <see cref="TimeSpan"/> representing specified timezone.
		/// </returns>
		public static TimeSpan GetTimeZoneOffset(string zone)
		{
			// Upper-cased first, so "est" matches. Each abbreviation maps to a fixed offset; for
			// example, EST is -5 hours. Any other name throws ParsingException.
			switch (zone.ToUpperInvariant())
			{
				case "Z"  : // ZULU
				case "UT" :
				case "UTC":
				case "GMT": return TimeSpan.Zero;
				case "AST": return new TimeSpan( -4, 0,  0);
				case "ADT": return new TimeSpan( -3, 0,  0);
				case "EST": return new TimeSpan( -5, 0,  0);
				case "EDT": return new TimeSpan( -4, 0,  0);
				case "CST": return new TimeSpan( -6, 0,  0);
				case "CDT": return new TimeSpan( -5, 0,  0);
				case "MST": return new TimeSpan( -7, 0,  0);
				case "MDT": return new TimeSpan( -6, 0,  0);
				case "PST": return new TimeSpan( -8, 0,  0);
				case "PDT": return new TimeSpan( -7, 0,  0);

				default: throw new Rebex.Utils.ParsingException(StringUtil.Format("Unknown time zone ({0}).", zone));
			}
		}

		/// <summary>
		///   Parses a single byte value from a hexadecimal string, with an optional "0x" prefix (7B or 0x7B).
		/// </summary>
		/// <param name="s">
		///   A string to be parsed.
		/// </param>
		/// <param name="result">
		///   A parsed value.
		/// </param>
		/// <returns>
		///   True if a valid value was successfully parsed.
		/// </returns>
		public static bool TryParseHexByte(string s, out byte result)
		{
			result = 0;

			// 4 is "0x" plus two digits.
			if (s == null || s.Length == 0 || s.Length > 4)
				return false;

			bool isHex = false;

			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];

				if (c >= '0' && c <= '9')
					continue;

				if (c >= 'a' && c <= 'f')
					continue;

				if (c >= 'A' && c <= 'F')
					continue;

				// 'x' or 'X' is accepted only at index 1 and only after a leading '0'. Anywhere
				// else it fails the scan.
				if (i == 1 && (c == 'x' || c == 'X') && s[0] == '0')
				{
					isHex = true;
					continue;
				}

				return false;
			}

			if (isHex)
			{
				// "0x" with no digits is rejected. Convert.ToByte with base 16 accepts the prefix
				// itself.
				if (s.Length == 2)
					return false;
			}
			else
			{
				// Without a prefix, at most 2 digits are allowed; with one, the length limit of 4
				// also leaves 2. Either way the value fits a byte. For example, "7B" and "0x7B"
				// both give 123.
				if (s.Length > 2)
					return false;
			}

			result = Convert.ToByte(s, 16);
			return true;
		}



		/// <summary>
		///   Parses a 32-bit signed integer value from a hexadecimal string, with an optional "0x" prefix (7B or 0x7B).
		/// </summary>
		/// <param name="s">
		///   A string to be parsed.
		/// </param>
		/// <param name="result">
		///   A parsed value.
		/// </param>
		/// <returns>
		///   True if a valid value was successfully parsed.
		/// </returns>
		public static bool TryParseHexInt(string s, out int result)
		{
			result = 0;

			// 10 is "0x" plus eight digits.
			if (s == null || s.Length == 0 || s.Length > 10)
				return false;

			bool isHex = false;

			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];

				if (c >= '0' && c <= '9')
					continue;

				if (c >= 'a' && c <= 'f')
					continue;

				if (c >= 'A' && c <= 'F')
					continue;

				if (i == 1 && (c == 'x' || c == 'X') && s[0] == '0')
				{
					isHex = true;
					continue;
				}

				return false;
			}

			if (isHex)
			{
				if (s.Length == 2)
					return false;
			}
			else
			{
				// 8 digits is 32 bits.
				if (s.Length > 8)
					return false;
			}

			try
			{
				// Base-16 conversion treats 8 digits as a two's-complement pattern, so "FFFFFFFF"
				// gives -1 and "80000000" gives int.MinValue.
				result = Convert.ToInt32(s, 16);
				return true;
			}
			catch
			{
				return false;
			}
		}

		#region B32E

		/// <summary>
		/// Holds 32 symbols (A to Z, then 2 to 7) at indexes 0 to 31, followed by the padding
		/// character at index 32.
		/// </summary>
		private static readonly char[] Base32Alphabet =
			{ 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J', 'K', 'L', 'M', 'N', 'O', 'P',
			  'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X', 'Y', 'Z', '2', '3', '4', '5', '6', '7', '=' };

		/// <summary>
		/// These are eight 5-bit masks over a 40-bit block, highest first. Mask b covers bits 39-5b
		/// down to 35-5b; for example, 0xF800000000 covers bits 39 to 35.
		/// </summary>
		private static readonly long[] Base32Masks =
			{ 0xF800000000, 0x07C0000000, 0x003E000000, 0x0001F00000,
			  0x00000F8000, 0x0000007C00, 0x00000003E0, 0x000000001F, };

		/// <summary>
		/// Gets the base32 encoding of the given binary data.
		/// </summary>
		/// <param name="data">The byte data to encode as a base32 string.</param>
		/// <returns>The base32 string encoding of the data.</returns>
		public static string ToBase32(byte[] data)
		{
			return ToBase32(data, StringUtil.Base32Flags.None);
		}

		/// <summary>
		/// Gets the base32 encoding of the given binary data.
		/// </summary>
		/// <param name="data">The byte data to encode as a base32 string.</param>
		/// <param name="flags">Options how to encode and decode.</param>
		/// <returns>The base32 string encoding of the data.</returns>
		public static string ToBase32(byte[] data, StringUtil.Base32Flags flags)
		{
			if (data == null)
			{
				// With NullAsZero, null encodes as "0". FromBase32 maps "0" back to null under the
				// same flag.
				if ((flags & StringUtil.Base32Flags.NullAsZero) == 0)
					throw new ArgumentNullException("data");
				else 
					return "0";
			}

			// Setup
			StringBuilder sb = new StringBuilder();
			MemoryStream ms = new MemoryStream(data);
			byte[] buffer;

			for (; ;)
			{
				// A fresh buffer is used for every block, so a partial block never sees bytes left
				// over from the previous read.
				buffer = new byte[BlockBytes];
				int read = ms.Read(buffer, 0, buffer.Length);
				if (read == 0)
					break;
				// A MemoryStream over an array only returns a short read at the end of the data.
				// For example, 7 bytes give one full block and a 2-byte partial block, which is 16
				// characters in all.
				if (read != buffer.Length)
				{
					EncodePartialBlock(buffer, read, sb);
					break;
				}
				EncodeBlock(buffer, sb);
			}
		
			return sb.ToString();
		}

		/// <summary>
		/// Encode 5 byte buffer using base32.
		/// </summary>
		private static void EncodeBlock(byte[] buffer, StringBuilder sb)
		{
			// Packs the 5 bytes big-endian into the low 40 bits. The sign bit of the long is never
			// reached, so the masks and shifts stay positive.
			long longData = buffer[0];
			for (int i = 1; i < BlockBytes; i++)
			{
				longData <<= 8;
				longData += buffer[i];
			}

			int j;

			// Start at 35. Shift 5 each time
			j = 35;
			for (int b = 0; b < 8; b++)
			{
				// j steps 35, 30, … 0, moving each masked group down to an index from 0 to 31.
				// Index 32 ('=') is therefore never produced here.
				int i = (int)((longData & Base32Masks[b]) >> j);
				sb.Append(Base32Alphabet[i]);
				j -= 5;
			}
		}
	
		/// <summary>
		/// Encode 1-4 byte buffer using base32.
		/// </summary>
		private static void EncodePartialBlock(byte[] buffer, int count, StringBuilder sb)
		{
			// Missing bytes stay zero, so the last character's 5-bit group is filled out with zero
			// bits.
			long longData = 0;
			for (int i = 0; i < BlockBytes; i++)
			{
				if (i > 0)
					longData <<= 8;
				if (i < count)
					longData += buffer[i];
			}

			// shift is the number of real data bits. A character is emitted while fewer than shift
			// bits have been covered, and the rest is '='. For count 1 that is 8 bits, giving 2
			// characters and 6 '='. Count 2 gives 4 and 4, count 3 gives 5 and 3, and count 4
			// gives 7 and 1.
			int shift = count << 3;
			int a = 0;
			// Start at 35. Shift 5 each time
			int j = 35;
			for (int b = 0; b < 8; b++)
			{
				if (a < shift)
				{
					int i = (int)((longData & Base32Masks[b]) >> j);
					sb.Append(Base32Alphabet[i]);
					a += 5;
					j -= 5;
				}
				else
				{
					sb.Append(PaddingChar);
				}
			}
		}

		/// <summary>
		///   Converts the specified base32 string to bytes.
		/// </summary>
		/// <param name="data">
		///   The data to convert. Cannot be null.
		/// </param>
		/// <returns>
		///   Parsed bytes.
		/// </returns>
		public static byte[] FromBase32(string data)
		{
			return FromBase32(data, StringUtil.Base32Flags.None);
		}

		/// <summary>
		///   Converts the specified base32 string to bytes.
		/// </summary>
		/// <param name="data">
		///   The data to convert.
		/// </param>
		/// <param name="flags">
		///   Options how to encode and decode.
		/// </param>
		/// <returns>
		///   Parsed bytes.
		/// </returns>
		public static byte[] FromBase32(string data, StringUtil.Base32Flags flags)
		{
			if (data == null)
			{
				if ((flags & StringUtil.Base32Flags.NullAsZero) == 0)
					throw new ArgumentNullException("data");
				else 
					return Array.Empty<byte>();
			}

			// Setup
			if (data.Length == 0)
				return Array.Empty<byte>();

			// With NullAsZero, "0" decodes to null, which is the inverse of ToBase32(null).
			// Without the flag, "0" fails the length check below.
			if (data.Length == 1 && (flags & StringUtil.Base32Flags.NullAsZero) != 0 && data[0] == '0')
				return null;

			// (Length & 7) equals Length % 8. Input must be whole 8-character blocks, so unpadded
			// base32 is rejected.
			if ((data.Length & 7) > 0)
				throw new System.FormatException("Data are not base32 encoded.");

			Rebex.Utils.LightList<byte, Rebex.Utils.ArrayPoolSharedStorageAllocator<byte>> result = Rebex.Utils.LightListFactory.CreateLightList<byte>(BlockChars);
			var c = new System.ReadOnlySpan<char>(data.ToCharArray());

			// Do conversion
			for (int i = 0; i < data.Length; i += BlockChars)
				DecodeBlock(c.Slice(i, BlockChars), ref result);

			return result.ToArrayAndReleaseInnerSpan();
		}

		/// <summary>
		/// Take 8 characters and convert them back to original bytes (1-5 bytes).
		/// </summary>
		private static void DecodeBlock(System.ReadOnlySpan<char> chars, ref Rebex.Utils.LightList<byte, Rebex.Utils.ArrayPoolSharedStorageAllocator<byte>> output)
		{
			long result = 0;

			// The position of the first '=' decides the byte count. These positions match what
			// EncodePartialBlock writes: 2 characters give 1 byte, 4 give 2, 5 give 3, and 7 give
			// 4. Any other position throws.
			int padding = System.MemoryExtensions.IndexOf(chars, PaddingChar);
			int max;
			switch (padding)
			{
				case -1: max = 5; break;
				case 2 : max = 1; break;
				case 4 : max = 2; break;
				case 5 : max = 3; break;
				case 7 : max = 4; break;
				default: throw new FormatException("Padding does not match base32 encoding.");
			}

			for (int i = 0; i < chars.Length; i++)
			{
				if (i > 0)
					result <<= 5;

				// Letters 'A' to 'Z' map to 0 to 25 by subtracting 65, and digits '2' to '7' (50 to
				// 55) map to 26 to 31 by subtracting 24. '=' adds nothing, so padded positions
				// contribute zero bits. Any other char is rejected.
				if (chars[i] >= 'A' && chars[i] <= 'Z')
					result += chars[i] - LetterOffset;
				else if (chars[i] >= '2' && chars[i] <= '7')
					result += chars[i] - DigitOffset;
				else if (chars[i] != PaddingChar)
					throw new FormatException("Data are not base32 encoded.");
			}

			// The 40 bits are read from the top, one byte at a time, with shifts of 32, 24, 16, 8
			// and 0. Only max bytes are written, so the zero bits from padding are dropped. For
			// example, "ME======" gives M=12 and E=4, and (12<<3)|(4>>2) is 97, so the output is
			// one byte, 0x61.
			int j = 32;
			for (int i = 0; i < max; i++)
			{
				output.Add((byte)((result >> j) & 0xff));
				j -= 8;
			}
		}
		#endregion

		/// <summary>
		///   Determines whether the specified character is an ASCII letter.
		/// </summary>
		/// <param name="c">
		///   The character to test.
		/// </param>
		/// <returns>
		///   True is given character is letter.
		/// </returns>
		public static bool IsAsciiLetter(char c)
		{
			return (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z');
		}

		/// <summary>
		///   Determines whether the specified character is an ASCII digit.
		/// </summary>
		/// <param name="c">
		///   The character to test.
		/// </param>
		/// <returns>
		///   True is given character is digit.
		/// </returns>
		public static bool IsAsciiDigit(char c)
		{
			return (c >= '0' && c <= '9');
		}

		/// <summary>
		///   Determines whether the specified character is an ASCII letter or digit.
		/// </summary>
		/// <param name="c">
		///   The character to test.
		/// </param>
		/// <returns>
		///   True is the character is a letter or a digit.
		/// </returns>
		public static bool IsAsciiLetterOrDigit(char c)
		{
			return IsAsciiLetter(c) || IsAsciiDigit(c);
		}

		/// <summary>
		///   Determines whether the specified string consists only of ASCII digit characters.
		/// </summary>
		/// <param name="text">
		///   The string to test.
		/// </param>
		/// <returns>
		///   True if all characters in the string are digits.
		/// </returns>
		public static bool IsAsciiDigits(string text)
		{
			if (text == null)
				throw new ArgumentNullException("text");
			if (text.Length == 0)
				return false;
			return IsAsciiDigits(text, 0, text.Length);
		}

		/// <summary>
		///   Determines whether a substring within the specified string consists only of ASCII digit characters.
		/// </summary>
		/// <param name="text">
		///   The complete string.
		/// </param>
		/// <param name="start">
		///   The starting position of the substring within <paramref name="text"/>.
		/// </param>
		/// <param name="count">
		///   The number of characters to test.
		/// </param>
		/// <returns>
		///   True if all characters in the substring are digits.
		/// </returns>
		public static bool IsAsciiDigits(string text, int start, int count)
		{
			if (text == null)
				throw new ArgumentNullException("text");
			// start must index an existing character even when count is 0. The single-argument
			// overload returns false for an empty string before this check is reached.
			if (start < 0 || start >= text.Length)
				throw new ArgumentException("start");
			if (count < 0 || (start + count) > text.Length)
				throw new ArgumentException("count");
			for (int n = 0; n < count; n++)
				if (!IsAsciiDigit(text[start++]))
					return false;
			return true;
		}

		/// <summary>
		///   Determines whether the specified string consists only of ASCII letter and digit characters.
		/// </summary>
		/// <param name="text">
		///   The string to test.
		/// </param>
		/// <returns>
		///   True if all characters in the string are letters or digits.
		/// </returns>
		public static bool IsAsciiLettersOrDigits(string text)
		{
			if (text == null)
				throw new ArgumentNullException("text");
			// An empty string returns true here, whereas IsAsciiDigits returns false for empty
			// input.
			for (int n = 0; n < text.Length; n++)
				if (!IsAsciiLetterOrDigit(text[n]))
					return false;
			return true;
		}

		/// <summary>
		///   Determines whether the specified string consists only of ASCII letters, digits, and a given set of other characters.
		/// </summary>
		/// <param name="text">
		///   The string to test.
		/// </param>
		/// <param name="extraChars">
		///   The array containing extra characters that are considered valid.
		/// </param>
		/// <returns>
		///   True if all characters in the string are letters, digits, or one of the given characters.
		/// </returns>
		public static bool IsAsciiLettersOrDigits(string text, params char[] extraChars)
		{
			if (text == null)
				throw new ArgumentNullException("text");
			// Null or empty extraChars falls back to the plain letters-and-digits check.
			if (extraChars == null || extraChars.Length == 0)
				return IsAsciiLettersOrDigits(text);
			for (int n = 0; n < text.Length; n++)
				if (!IsAsciiLetterOrDigit(text[n]) && Array.IndexOf(extraChars, text[n]) < 0)
					return false;
			return true;
		}

		// Either value may be null. Applies ordinal comparison.
		public static bool EqualsOrdinal(this string value, string other)
		{
			return String.Equals(value, other, StringComparison.Ordinal);
		}

		// Either value may be null. Applies case-insensitive ordinal comparison.
		public static bool EqualsOrdinalIgnoreCase(this string value, string other)
		{
			return String.Equals(value, other, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Replaces control characters (codes below 32 and from 127 to 159) with the given character.
		/// Optionally keeps tabulator chars intact and replaces CR LF pairs with a single character.
		/// </summary>
		/// <param name="text">A string to be cleared from bad chars.</param>
		/// <param name="replacement">A character to be used replace bad chars</param>
		/// <param name="keepTabs">If true, tabulators will be preserved intact in the response string.</param>
		/// <param name="joinCrLf">If true, each CR LF pair is replaced with a single replacement character.</param>
		/// <returns>A string with the replacement character instead of bad characters, or the original string if there are none.</returns>
		public static string ReplaceControlChars(string text, char replacement, bool keepTabs = true, bool joinCrLf = true)
		{
			if (text == null)
				throw new ArgumentNullException("text");

			int badCharPosition = -1;
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				// Covers C0 controls (below 32), DEL (127) and C1 controls (128 to 159). 160 and
				// above are kept.
				if (c < 32 || (c >= 127 && c < 160))
				{
					badCharPosition = i;
					break;
				}
			}

			// If all the chars are good, exit
			if (badCharPosition == -1)
			{
				// The same instance is returned when nothing needs replacing, so no allocation
				// happens.
				return text;
			}

			// There are bad chars so let's replace them
			StringBuilder sb = new StringBuilder(text.Length);
			// Everything before the first control character is copied unchanged, and scanning
			// resumes from there.
			sb.Append(text, 0, badCharPosition);
			for (int i = badCharPosition; i < text.Length; i++)
			{
				char c = text[i];
				if (c < 32 || (c >= 127 && c < 160))
				{
					// do not replace tabs if keepTabs is true
					if (keepTabs && c == '\t')
					{
						sb.Append(c);
					}
					else
					{
						sb.Append(replacement);
						// A CR LF pair yields a single replacement character, while a lone CR or a
						// lone LF each yield one. For example, "a\r\nb" with '.' gives "a.b", or
						// "a..b" when joinCrLf is false.
						if (joinCrLf && c == '\r')
						{
							if (i + 1 < text.Length && text[i + 1] == '\n')
							{
								i++; // skip '\n'
							}
						}
					}
				}
				else
				{
					sb.Append(c);
				}
			}

			return sb.ToString();
		}

		#region B32E support

		/// <summary>
		/// Specifies base32 string options.
		/// </summary>
		[Flags]
		public enum Base32Flags : int
		{
			/// <summary>
			///   No special options.
			/// </summary>
			None = 0,
			/// <summary>
			///   Accept (on Decode) and produce (on Encode)
			///   strings "0" as value null.
			/// </summary>
			NullAsZero = 1,
		}


		// Constants for encoding and decoding
		private const int BlockBytes = 5; // Converts 5 bytes into 8 characters
		/// <summary>
		/// 8 characters of 5 bits carry the 40 bits of one 5-byte block.
		/// </summary>
		private const int BlockChars = 8;
		/// <summary>
		/// 65 is 'A', so 'A' to 'Z' map to 0 to 25. DigitOffset 24 maps '2' to '7' onto 26 to 31.
		/// </summary>
		private static readonly int LetterOffset = 65;
		private static readonly int DigitOffset = 24;
		/// <summary>
		/// Must stay equal to Base32Alphabet[32], because the encoder and the decoder both rely on
		/// it.
		/// </summary>
		private static char PaddingChar = '=';


		#endregion
	}
}
