/*
 * Asynchronous contract over byte data with array-plus-ints and buffer-based operations that
 * return int. The buffer operations come with and without a CancellationToken, alongside three
 * control tasks that take no argument or an optional int.
 */
using System.Threading;
using System.Threading.Tasks;

namespace telvetec;

interface vwnrc
{
	bool qiyqb { get; }
	int vizhg { get; }
	Task<int> vhqyq(byte[] p0, int p1, int p2);
	Task<int> poznm(int p0, byte[] p1, int p2, int p3);
	ValueTask<int> kagth(int p0, ekcry<byte> p1);
	ValueTask<int> kjkfk(int p0, ekcry<byte> p1, CancellationToken p2);
	ValueTask<int> cozxu(ekcry<byte> p0);
	ValueTask<int> pucyg(ekcry<byte> p0, CancellationToken p1);
	Task ixdkm();
	Task mthfx(int? p0);
	Task knogo();
	string lqrdo { get; }
}
