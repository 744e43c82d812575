/*
 * Extends the combined stream contracts with an int, a nested naxln, a bare Task, a Task yielding
 * zdxln, rxotm returning a jjjtk<TlsVersion> from a jnccw, and obhbn.
 */
namespace ipksn
{
	/// <summary>
	/// Represents a TLS 1.3 session.
	/// </summary>
	internal interface ixehk : naxln, fiuuh, dzeel, System.IDisposable, hgeop, owsky, ihght
	{
		int vzxpi { get; }
		naxln vxaia { get; }
		System.Threading.Tasks.Task myluv { get; }
		System.Threading.Tasks.Task<zdxln> mgsts { get; }
		System.Threading.Tasks.Task<jjjtk<Rebex.Net.TlsVersion>> rxotm(jnccw p0);
		System.Threading.Tasks.Task obhbn();
	}
}
