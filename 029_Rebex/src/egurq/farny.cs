/*
 * An interface extending qkprl with eojec, byte-buffer, bool and list-of-aejvl properties.
 */
using System.Collections.Generic;

namespace egurq
{
	internal interface farny : qkprl
	{
		ngvvh vnjmi { get; }

		eojec emjyc { get; }

		csame hdklb { get; }

		bool plpzw { get; }

		rncag<byte> fqqfj { get; }

		List<aejvl> yxwkq { get; }
	}
}
