/*
 * Turns the begin/end read and write methods of any Stream into results backed by nmivu. The
 * completion is built with the stream, passed to Begin* as async state, and its ckwsv is returned
 * at once. The static callbacks get the completion and the stream back from that state and call
 * End*. They complete with the byte count, with muhbe.jnppl, or with the exception End* threw. The
 * overloads that take a kdhzo pass the plain result and the kdhzo to puzxe and return what it
 * gives.
 */
using System;
using System.IO;

namespace sprjw {
	internal static class StreamExtensions {
		private static readonly AsyncCallback ReadCompletedCallback = new AsyncCallback(StreamExtensions.OnReadCompleted);
		private static readonly AsyncCallback WriteCompletedCallback = new AsyncCallback(StreamExtensions.OnWriteCompleted);

		public static rljrw<int> ReadTask(this Stream stream, byte[] buffer, int offset, int count) {
			if (stream == null)
				throw new ArgumentNullException("stream");
			nmivu<int> completion = new nmivu<int>(stream);
			stream.BeginRead(buffer, offset, count, StreamExtensions.ReadCompletedCallback, (object) completion);
			return completion.ckwsv;
		}

		public static rljrw<int> ReadTask(this Stream stream, byte[] buffer, int offset, int count, kdhzo cancellation) {
			return puzxe.nslbx<int>(StreamExtensions.ReadTask(stream, buffer, offset, count), cancellation);
		}

		public static ziwpc WriteTask(this Stream stream, byte[] buffer, int offset, int count) {
			if (stream == null)
				throw new ArgumentNullException("stream");
			nmivu<muhbe> completion = new nmivu<muhbe>(stream);
			stream.BeginWrite(buffer, offset, count, StreamExtensions.WriteCompletedCallback, (object) completion);
			return completion.ckwsv;
		}

		public static ziwpc WriteTask(this Stream stream, byte[] buffer, int offset, int count, kdhzo cancellation) {
			return puzxe.ssewt(stream.WriteTask(buffer, offset, count), cancellation);
		}

		private static void OnReadCompleted(IAsyncResult asyncResult) {
			nmivu<int> completion = asyncResult.AsyncState as nmivu<int>;
			// The stream comes back through ckwsv.qynll, which is why the constructor was given
			// it.
			Stream stream = completion.ckwsv.qynll as Stream;
			try {
				// EndRead returns 0 at end of stream, and that 0 goes on as a normal result, not
				// an error.
				int result = stream.EndRead(asyncResult);
				completion.lkjhl(result);
			}
			catch (Exception ex) {
				completion.jmnpy(ex);
			}
		}

		private static void OnWriteCompleted(IAsyncResult asyncResult) {
			nmivu<muhbe> completion = asyncResult.AsyncState as nmivu<muhbe>;
			Stream stream = completion.ckwsv.qynll as Stream;
			try {
				stream.EndWrite(asyncResult);
				completion.lkjhl(muhbe.jnppl);
			}
			catch (Exception ex) {
				completion.jmnpy(ex);
			}
		}
	}
}
