/*
 * Disposable hgeop with a bare Task, a Task<zdxln>, a jjjtk<TlsVersion> query from a jnccw, ticka
 * over jjjtk<mayqq> and qfjtk, and bnibb.
 */
namespace ipksn
{
	internal interface olpni : hgeop, System.IDisposable
	{
		System.Threading.Tasks.Task cyqbl { get; }
		System.Threading.Tasks.Task<zdxln> vszxc();
		System.Threading.Tasks.Task<jjjtk<Rebex.Net.TlsVersion>> tmice(jnccw p0);
		System.Threading.Tasks.Task ticka(jjjtk<mayqq> p0, qfjtk p1);
		System.Threading.Tasks.Task bnibb();
	}
}
