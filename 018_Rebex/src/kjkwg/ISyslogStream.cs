/*
 * Interface for a syslog connection's stream: callback-based receive plus asynchronous close.
 */
using System;
using System.Threading.Tasks;

namespace kjkwg {
	internal interface ISyslogStream {
		void BeginReceive(byte[] buffer, int offset, int count, AsyncCallback callback);

		int EndReceive(IAsyncResult result);

		Task CloseAsync();
	}
}
