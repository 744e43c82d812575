using System;
using System.Threading.Tasks;


namespace przdo
{
	/// <summary>
	/// Channel that only confirms it's disconnected state.
	/// </summary>
	internal class pqost : eqafg, ltoor, oivfz, IDisposable, IAsyncDisposable, fnztm
	{
		/// <summary>
		/// A shared single instance; the constructor is private, so no other instance can be made.
		/// </summary>
		public const string nxcbk = "Attempt to call Send/Receive method on the instance of the AlwaysDisconnectedChannel rejected.";

		public static eqafg qvsrw = new pqost(); 
		
		/// <summary>
		/// Basic constructor.
		/// </summary>
		private pqost()
		{
		}

		/// <summary>
		/// Disposes the DataChannel.
		/// </summary>
		public void Dispose()
		{
			//nothing
		}

		public ValueTask DisposeAsync()
		{
			return rlpyr.ukvnv;
		}

		/// <summary>
		/// Sending or receiving always throws, because the channel is never connected.
		/// </summary>
		public Task<int> eizmr(ArraySegment<byte> p0)
		{
			throw new InvalidOperationException(bg.ck(36977));
		}

		public Task<int> ltgxy(ArraySegment<byte> p0)
		{
			throw new InvalidOperationException(bg.ck(36977));
		}

		/// <summary>
		/// Disconnecting completes at once and can be called any number of times.
		/// </summary>
		public Task xcifa()
		{
			// no need to do anything, already disconnected
			return rlpyr.ehaej;
		}
	}
}
