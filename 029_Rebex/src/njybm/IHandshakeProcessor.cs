/*
 * A handshake processor with async steps that read options, negotiate the TLS version, process the
 * handshake and close, plus a Completion task.
 */
using System;
using System.Threading.Tasks;

namespace njybm {
	internal interface IHandshakeProcessor : IAsyncDisposable, IDisposable {
		Task Completion {
			get;
		}
		Task<oibwy> ReadOptionsAsync();
		Task<bwdft<Rebex.Net.TlsVersion>> NegotiateVersionAsync(capkd request);
		Task ProcessAsync(bwdft<xjjio> result, tpzjo context);
		Task CloseAsync();
	}
}
