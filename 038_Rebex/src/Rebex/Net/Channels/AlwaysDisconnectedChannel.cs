/*
 * An IChannel that is never connected. Disposing and shutting down do nothing and complete at
 * once, while any attempt to send or receive throws InvalidOperationException with the message
 * below.
 */
using System;
using System.Threading.Tasks;
using Rebex.Tasks;

namespace Rebex.Net.Channels
{
	internal class AlwaysDisconnectedChannel : IChannel
	{
		public static IChannel Default = new AlwaysDisconnectedChannel();

		public const string NOT_VALID_OPERATION_ERROR = "Attempt to call Send/Receive method on the instance of the AlwaysDisconnectedChannel rejected.";

		/// <summary>
		/// The constructor is private, so only this class can create instances, and Default holds
		/// the shared one.
		/// </summary>
		private AlwaysDisconnectedChannel() 
		{
		}

		public void Dispose() 
		{
		}

		public Task DisposeAsync()
		{
			return TaskTools.CompletedTask;
		}

		/// <summary>
		/// This throws at once instead of returning a faulted task, so the caller sees the error
		/// before it can await anything.
		/// </summary>
		public Task<int> ReceiveAsync(ArraySegment<byte> data)
		{
			throw new InvalidOperationException(NOT_VALID_OPERATION_ERROR);
		}

		public Task<int> SendAsync(ArraySegment<byte> data)
		{
			throw new InvalidOperationException(NOT_VALID_OPERATION_ERROR);
		}

		public Task ShutdownAsync()
		{
			return TaskTools.CompletedTask;
		}
	}
}
