/*
 * Places a byte over the char at offset 0; the char is assigned last, so its value stands.
 */
using System.Runtime.InteropServices;

namespace Rebex.MarkMan
{
	[StructLayout(LayoutKind.Explicit)]
	public struct CharUnion
	{
		[FieldOffset(0)]
		public readonly char UnicodeChar;
		[FieldOffset(0)]
		public readonly byte AsciiChar;

		public CharUnion(char c)
		{
			AsciiChar = 0;
			UnicodeChar = c;
		}
	}
}
