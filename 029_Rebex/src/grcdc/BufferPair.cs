/*
 * Pairs two hguki<byte> values, which are assigned only in the constructor, and exposes two static
 * presets cast from xgekv fields.
 */
using System;

namespace grcdc
{
	internal class BufferPair
	{
		private hguki<byte> first;

		private hguki<byte> second;

		public hguki<byte> First
		{
			get
			{
				return first;
			}
			private set
			{
				first = value;
			}
		}

		public hguki<byte> Second
		{
			get
			{
				return second;
			}
			private set
			{
				second = value;
			}
		}

		public static hguki<byte> PresetFirst => (hguki<byte>)xgekv.iptaf;

		public static hguki<byte> PresetSecond => (hguki<byte>)xgekv.jpscn;

		public BufferPair(hguki<byte> firstValue, hguki<byte> secondValue)
		{
			// Only the first value is checked: when its wboxf is true, an ArgumentNullException is
			// thrown, while the second value is stored without any check.
			if (firstValue.wboxf)
			{
				throw new ArgumentNullException(gp.he(56073));
			}
			First = firstValue;
			Second = secondValue;
		}
	}
}
