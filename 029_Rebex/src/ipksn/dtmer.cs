/*
 * Asynchronous byte I/O contract: its methods return Task<int> results for array-and-two-int
 * buffers or fouyj<byte> buffers, some with a leading int or a CancellationToken. It also has
 * three tasks that return no value, one of which takes a nullable int, a boolean, an int and a
 * string.
 */
namespace ipksn
{
	internal interface dtmer
	{
		bool mdvmn { get; }
		int mifhc { get; }
		System.Threading.Tasks.Task<int> jwzxm(byte[] p0, int p1, int p2);
		System.Threading.Tasks.Task<int> cytvv(int p0, byte[] p1, int p2, int p3);
		System.Threading.Tasks.Task<int> aunrk(int p0, fouyj<byte> p1);
		System.Threading.Tasks.Task<int> vgpap(int p0, fouyj<byte> p1, System.Threading.CancellationToken p2);
		System.Threading.Tasks.Task<int> azkko(fouyj<byte> p0);
		System.Threading.Tasks.Task<int> nfrjx(fouyj<byte> p0, System.Threading.CancellationToken p1);
		System.Threading.Tasks.Task adjsl();
		System.Threading.Tasks.Task ioobf(System.Nullable<int> p0);
		System.Threading.Tasks.Task befqr();
		string xerfc { get; }
	}
}
