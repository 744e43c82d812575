/*
 * Holds two integers, a shared static instance with both set to 16, and an identity string method.
 */
using ifmzl;
using System.Runtime.CompilerServices;

namespace ifmzl;

internal struct igamy
{
	[yvoyz]
	public int utdyv;

	[yvoyz]
	public int sblty;

	[yvoyz]
	public static igamy zjpjw = new igamy
	{
		utdyv = 16,
		sblty = 16
	};

	public string cpvzx(string value)
	{
		return value;
	}
}
