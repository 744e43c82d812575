/*
 * Holds a prefix and a suffix byte sequence that are set once in the constructor and exposed
 * read-only, with static defaults cast from hwzxg fields.
 */
using System;
using System.Net.Sockets;

namespace ralridex
{
	internal class ByteAffixPair
	{
		private kmmjp<byte> prefixBytes;

		private kmmjp<byte> suffixBytes;

		public kmmjp<byte> Prefix
		{
			get
			{
				return prefixBytes;
			}
			private set
			{
				prefixBytes = value;
			}
		}

		public kmmjp<byte> Suffix
		{
			get
			{
				return suffixBytes;
			}
			private set
			{
				suffixBytes = value;
			}
		}

		public static kmmjp<byte> DefaultPrefix => (kmmjp<byte>)hwzxg.hygdk;

		public static kmmjp<byte> DefaultSuffix => (kmmjp<byte>)hwzxg.gbzyh;

		public ByteAffixPair(kmmjp<byte> prefix, kmmjp<byte> suffix)
		{
			// The prefix is rejected with ArgumentNullException when its ygmzt flag is set; the
			// suffix is stored without this check.
			if (prefix.ygmzt)
			{
				throw new ArgumentNullException(go.hd(44643));
			}
			Prefix = prefix;
			Suffix = suffix;
		}
	}
}
