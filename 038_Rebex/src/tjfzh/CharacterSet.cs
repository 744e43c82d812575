// ReSharper disable once CheckNamespace
namespace tjfzh
{
	internal enum CharacterSet
	{
		// Binary value.
		Binary = 0,

		// US-ASCII.
		Ascii = 1,

		/// <summary>
		/// Value 2 is not defined and 3 is reserved; the numbers are not contiguous, so they must
		/// not be renumbered.
		/// </summary>
		Reserved = 3,

		// Large, generic terminal character set.
		Terminal = 4,

		// A general extension to ASCII for handling non-English characters.
		ExtendedAscii = 5,

		// Text.
		Text = 6,

		// Unicode character encoding schemes.
		Unicode = 15,
	}
}
