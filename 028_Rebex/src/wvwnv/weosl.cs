/*
 * Extends udegh with a string, a timestamp, two longs and an izjmk.
 */
using System;

namespace wvwnv
{
	internal interface weosl : udegh
	{
		string hnmua { get; }

		DateTime epcgw { get; }

		long qznnj { get; }

		long xfcwl { get; }

		izjmk piyhi { get; }
	}
}
