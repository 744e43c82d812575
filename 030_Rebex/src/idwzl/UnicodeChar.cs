using System;
using Rebex;

namespace idwzl
{
	/// <summary>
	/// Contains a normal or a surrogate character.
	/// </summary>
	internal struct UnicodeChar : IEquatable<UnicodeChar>
	{
		/// <summary>
		/// A normal Unicode replacement character.
		/// </summary>
		public const char ReplacementChar = '\uFFFD';

		/// <summary>
		/// Determines whether this <see cref="UnicodeChar"/> contains a surrogate pair.
		/// </summary>
		public bool IsSurrogatePair { get { return (value & 0xFFFF0000L) != 0; } }

		/// <summary>
		/// Gets the internal value of the <see cref="UnicodeChar"/> object.
		/// </summary>
		public int Value { get { return value; } }

		/// <summary>
		/// Gets the high boundary value (or a normal character if not a surrogate pair).
		/// </summary>
		public char Character { get { return HighSurrogate; } }

		/// <summary>
		/// Gets the high boundary value.
		/// </summary>
		public char HighSurrogate { get { return (char)value; } }

		/// <summary>
		/// Gets the low boundary value.
		/// </summary>
		public char LowSurrogate { get { return (char)(value >> 16); } }

		/// <summary>
		/// Gets the Unicode scalar value of the character.
		/// </summary>
		public int ScalarValue { get { return !IsSurrogatePair ? value : ToScalarValue(HighSurrogate, LowSurrogate); } }

		/// <summary>
		/// Gets a value of the empty <see cref="UnicodeChar"/> object (same as null-char).
		/// </summary>
		public static readonly UnicodeChar Empty;

		/// <summary>
		/// Initializes a new instance of the <see cref="UnicodeChar"/> structure with a normal character.
		/// </summary>
		public UnicodeChar(char ch) { value = (int)ch; }

		/// <summary>
		/// Contains the character or the surrogate pair.
		/// </summary>
		private readonly int value;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="UnicodeChar"/> structure with an internal value.
		/// </summary>
		public UnicodeChar(int data) { value = data; }

		/// <summary>
		/// Initializes a new instance of the <see cref="UnicodeChar"/> structure with a surrogate pair
		/// value signed by the high and low boundaries.
		/// </summary>
		public UnicodeChar(char high, char low) { value = high | (low << 16); }

		#region Operators (Equality, Inequality)

		/// <summary>
		/// Equality compares the packed int, so a pair and a single char are equal only when the
		/// whole value matches.
		/// </summary>
		public static bool operator ==(UnicodeChar a, UnicodeChar b){ return a.value == b.value; }
		public static bool operator !=(UnicodeChar a, UnicodeChar b){ return a.value != b.value; }
		/// <summary>
		/// Comparing to a char is true only for a non-pair value whose low 16 bits equal that char.
		/// </summary>
		public static bool operator ==(UnicodeChar a, char b) { return a.value == b; }
		public static bool operator !=(UnicodeChar a, char b) { return a.value != b; }
		public static bool operator ==(UnicodeChar a, int b) { return a.value == b; }
		public static bool operator !=(UnicodeChar a, int b) { return a.value != b; }

		#endregion

		#region Object methods


		/// <summary>
		/// Determines whether the specified <see cref="UnicodeChar"/> object is equal to this instance.
		/// </summary>
		public bool Equals(UnicodeChar other) { return value == other.Value; }
		
		/// <summary>
		/// Determines whether the specified <see cref="object"/> is a <see cref="UnicodeChar"/> equal to this instance.
		/// </summary>
		public override bool Equals(object obj) { return obj is UnicodeChar ? value == ((UnicodeChar)obj).Value : false; }
		
		/// <summary>
		/// Serves as a hash function for this type.
		/// </summary>
		public override int GetHashCode() { return value; }

		/// <summary>
		/// Returns a string that represents the current <see cref="UnicodeChar"/> object.
		/// </summary>
		public override string ToString()
		{
			// A pair is written as two chars in the order high then low, matching the packed
			// layout.
			return IsSurrogatePair
				? new string(new char[]{HighSurrogate, LowSurrogate}, 0, 2) // surrogate
				: Character.ToString(); // normal
		}

		#endregion

		#region Static
		#region Conversion

		/// <summary>
		/// Converts the surrogate pair to a Unicode character.
		/// </summary>
		/// <param name="highSurrogate">High surrogate character (range 0xD800 – 0xDBFF).</param>
		/// <param name="lowSurrogate">Low surrogate character (range 0xDC00 – 0xDFFF).</param>
		/// <returns>Unicode scalar value.</returns>
		private static int ToScalarValue(char highSurrogate, char lowSurrogate)
		{
			if (!IsHighSurrogate(highSurrogate))
				throw new ArgumentException("Not a high surrogate.", "highSurrogate");
			if (!IsLowSurrogate(lowSurrogate))
				throw new ArgumentException("Not a low surrogate.", "lowSurrogate");
			// Standard UTF-16 decoding: for example 0xD83D and 0xDE00 give 0x10000 + (0x3D << 10)
			// + 0x200 = 0x1F600.
			return 0x10000 + (((int)highSurrogate - 0xd800) << 10) + ((int)lowSurrogate - 0xdc00);
		}

		#endregion
		#endregion
		#region Fundamental Exposing

		/// <summary>
		/// Determines whether the specified character is the high surrogate boundary.
		/// </summary>
		/// <param name="value">Character</param>
		/// <returns><c>true</c> if the <paramref name="value"/> is between the high surrogate boundaries (0xD800 and 0xDBFF) otherwise <c>false</c>.</returns>
		public static bool IsHighSurrogate(char value) { return value >= 0xd800 && value <= 0xdbff; }

		/// <summary>
		/// Determines whether the specified character is the low surrogate boundary.
		/// </summary>
		/// <param name="value">Character</param>
		/// <returns><c>true</c> if the <paramref name="value"/> is between the low surrogate boundaries (0xDC00 and 0xDFFF) otherwise <c>false</c>.</returns>
		public static bool IsLowSurrogate(char value) { return value >= 0xdc00 && value <= 0xdfff; }
		#endregion
	}
}
