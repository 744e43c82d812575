/*
 * Wraps a named pipe server's begin/end wait for a client in an nmivu<muhbe> completion and
 * returns its ckwsv at once. The shared callback later ends the wait and completes it with
 * muhbe.jnppl on success, or with the exception it caught.
 */
using System;
using System.IO.Pipes;

namespace sprjw {
	internal static class NamedPipeExtensions {
		/// <summary>
		/// One delegate serves every call; the per-call completion travels as the async state
		/// instead.
		/// </summary>
		private static readonly AsyncCallback ConnectedCallback = new AsyncCallback(NamedPipeExtensions.OnConnected);

		public static ziwpc WaitForConnectionTask(this NamedPipeServerStream namedPipeServerStream) {
			if (namedPipeServerStream == null)
				throw new ArgumentNullException("namedPipeServerStream");
			nmivu<muhbe> completion = new nmivu<muhbe>(namedPipeServerStream);
			namedPipeServerStream.BeginWaitForConnection(NamedPipeExtensions.ConnectedCallback, (object) completion);
			return completion.ckwsv;
		}

		private static void OnConnected(IAsyncResult asyncResult) {
			nmivu<muhbe> completion = asyncResult.AsyncState as nmivu<muhbe>;
			NamedPipeServerStream pipeServerStream = completion.ckwsv.qynll as NamedPipeServerStream;
			try {
				pipeServerStream.EndWaitForConnection(asyncResult);
				completion.lkjhl(muhbe.jnppl);
			}
			catch (Exception ex) {
				completion.jmnpy(ex);
			}
		}
	}
}
