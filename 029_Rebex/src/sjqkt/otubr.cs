/*
 * Asynchronous operations over byte arrays with int arguments and over cwyql buffers, in both Task
 * and ValueTask forms, plus three further Task operations and two read-only values.
 */
using System.Threading.Tasks;

namespace sjqkt;

internal interface otubr
{
	bool wmjel { get; }

	int nfnsf { get; }

	Task<int> yoqlz(byte[] p0, int p1, int p2);

	Task<int> blboy(int p0, byte[] p1, int p2, int p3);

	ValueTask<int> nxbux(int p0, cwyql<byte> p1);

	/// <summary>
	/// qakaa has the same shape as nxbux plus a CancellationToken; lduyv does the same for jjlzz.
	/// </summary>
	ValueTask<int> qakaa(int p0, cwyql<byte> p1, System.Threading.CancellationToken p2);

	ValueTask<int> jjlzz(cwyql<byte> p0);

	ValueTask<int> lduyv(cwyql<byte> p0, System.Threading.CancellationToken p1);

	Task rvhtp();

	Task hbcue(int? p0);

	Task yjmdz();

	string apajg { get; }
}
