using System;
using System.Runtime.InteropServices;

namespace Rebex.MarkMan
{
	/// <summary>
	/// Explicit layout makes the character and its attribute word overlay a fixed two-plus-two byte
	/// shape.
	/// </summary>
	[StructLayout(LayoutKind.Explicit)]
	public struct CharInfo
	{
		[FieldOffset(0)]
		public CharUnion Char;

		// Typically, FieldOffset of Attributes equals to char*2. Due to padding, however, it could be larger without UnicodeChar.
		[FieldOffset(2)]
		public ushort Attributes;

		/// <summary>
		/// Unstyled space with attribute zero, used for padding and word separation.
		/// </summary>
		internal static readonly CharInfo Space = new CharInfo(' ');

		public CharInfo(char c, ushort attribute = 0)
		{
			Char = new CharUnion(c);
			Attributes = attribute;
		}

		public CharInfo(CharUnion c, ushort attribute = 0)
		{
			Char = c;
			Attributes = attribute;
		}

		public override string ToString()
			=> $"'{Char.UnicodeChar}'";
	}
}
