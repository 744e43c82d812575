// Written from its caller (018's SyslogMessageParser, which looks for the UTF-8 BOM).
using System;

namespace Rebex
{
	internal static class ByteTools
	{
		/// <summary>
		/// The index in array of the first occurrence of value within count bytes from start, or -1.
		/// </summary>
		public static int IndexOf(byte[] array, byte[] value, int start, int count)
		{
			int index = array.AsSpan(start, count).IndexOf(value);
			return index < 0 ? -1 : start + index;
		}
	}
}
