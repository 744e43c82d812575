/*
 * Compression backend that wraps a ZZC stream or attaches one to an IAutoDisposable owner.
 */
using Rebex.IO;

namespace Rebex.Net.Protocols.Ssh
{
	// Provides compression backend.
	internal interface ICompressionProvider
	{
		ZZC Wrap(ZZC stream);

		void Attach(IAutoDisposable owner, ZZC stream);
	}
}
