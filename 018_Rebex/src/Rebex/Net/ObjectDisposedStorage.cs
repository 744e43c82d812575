// Written from its caller (SyslogConnectionInfo): a disposed flag set once.
using System.Threading;

namespace Rebex.Networking
{
	internal sealed class ObjectDisposedStorage
	{
		private int disposed;

		public bool Disposed => Volatile.Read(ref disposed) != 0;

		/// <summary>
		/// Sets the flag; true only for the first caller.
		/// </summary>
		public bool SetDisposedFlag()
		{
			return Interlocked.Exchange(ref disposed, 1) == 0;
		}
	}
}
