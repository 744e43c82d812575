/*
 * Asynchronous segment I/O: ReceiveAsync and SendAsync over ArraySegment<byte> return an int,
 * alongside ShutdownAsync, a jjjtk<TlsVersion> query and two further tasks.
 */
namespace ipksn
{
	internal interface pldrq : uxzwm, ddbfr, System.IDisposable, hgeop
	{
		System.Threading.Tasks.Task qizyt();
		System.Threading.Tasks.Task<int> ReceiveAsync(System.ArraySegment<byte> buffer);
		System.Threading.Tasks.Task<int> SendAsync(System.ArraySegment<byte> buffer);
		System.Threading.Tasks.Task ShutdownAsync();
		System.Threading.Tasks.Task<jjjtk<Rebex.Net.TlsVersion>> hiplq();
		System.Threading.Tasks.Task tnntu();
	}
}
