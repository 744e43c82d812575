/*
 * Declares a disposable contract exposing a concurrent Guid-keyed dictionary of bmfqs values.
 */
namespace ojknl
{
	internal interface ISessionRegistry :
		lgzug,
		bqzln,
		global::System.IDisposable
	{
		global::System.Collections.Concurrent.ConcurrentDictionary<global::System.Guid,bmfqs> Sessions { get; }
	}
}
