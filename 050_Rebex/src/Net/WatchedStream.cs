#region using

using System;
using System.IO;

using Rebex.IO;

#endregion

namespace Rebex.Net
{
	/// <summary>
	/// Stream that invokes a callback after it has been closed.
	/// </summary>
	internal class WatchedStream : StreamWrapper
	{
		private Action watcher;

		public WatchedStream(Stream baseStream, Action watcher)
			: base(baseStream)
		{
			this.watcher = watcher;
		}

		protected override void DoClose()
		{
			// The base stream is closed before the watcher runs. An exception from base.DoClose
			// skips the callback.
			base.DoClose();
			if (watcher != null)
			{
				watcher();
			}
		}
	}
}
