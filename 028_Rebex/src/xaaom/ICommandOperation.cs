/*
 * A running shell command: Start, WaitAsync with an optional cancellation token, Finish or Close,
 * and a Task yielding a transferred-byte count.
 */
using System.Buffers;
using System.Security.Authentication.ExtendedProtection;
using System.Threading;
using System.Threading.Tasks;

namespace xaaom {
	internal interface ICommandOperation {
		void Start();

		System.Threading.Tasks.Task WaitAsync(System.Threading.CancellationToken cancellationToken = default);

		void Finish();

		void Close();

		Task<int> BytesTransferred { get; }
	}
}
