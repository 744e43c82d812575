/*
 * A disposable interface; wjjfq takes a jufpo and an int, and two methods take byte buffers.
 */
using System;

namespace egurq
{
	internal interface ipzjg : IDisposable
	{
		void wjjfq(jufpo p0, int p1);

		void fqkju();

		int kdfqg(rncag<byte> p0);

		int poqxl(rncag<byte> p0);
	}
}
