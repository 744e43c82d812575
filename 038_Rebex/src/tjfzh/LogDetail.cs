// ReSharper disable once CheckNamespace
namespace tjfzh
{
	/// <summary>
	/// Specifies how much logging information should be stored.
	/// </summary>
	internal enum LogDetail
	{
		/// <summary>
		/// Only data/events which delivery to peer.
		/// </summary>
		Peer = 0,

		/// <summary>
		/// Data/events which delivery to peer and out of the internal object data-worker.
		/// </summary>
		PeerAndInternal = 1,

		/// <summary>
		/// All data/events.
		/// </summary>
		All = 2,
	}
}
