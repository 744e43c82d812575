/*
 * Wraps an ISocket so that sending and receiving pass straight through, while disposal and message
 * finalization are skipped whenever the paired IMessageSocket reports IsDummy.
 */
using System;
using System.Threading.Tasks;
using Rebex.IO;

namespace Rebex.Net.Internal
{
	internal class ExtendedSocket : ISocket, IMessageReceiver, ISocketInfo, IDisposable, IAsyncDisposable, IMessageSender, IInterfaceProvider
	{
		private readonly ISocket realSocket;
		/// <summary>
		/// Consulted only for IsDummy, which decides whether disposal and finalization reach the
		/// wrapped socket.
		/// </summary>
		private readonly IMessageSocket messageApply;

		public ExtendedSocket(ISocket socket, IMessageSocket messageSocket)
		{
			if (socket == null)
				throw new ArgumentNullException(nameof(socket));
			if (messageSocket == null)
				throw new ArgumentNullException(nameof(messageSocket));
			realSocket = socket;
			messageApply = messageSocket;
		}
		public ISocket RealSocket         => realSocket;

		/// <summary>
		/// With a dummy message socket, both Dispose and DisposeAsync return without disposing the
		/// wrapped socket.
		/// </summary>
		public void Dispose()
		{
			if (messageApply.IsDummy)
				return;
			realSocket.Dispose();
		}

		public ValueTask DisposeAsync()
		{
			return messageApply.IsDummy ? ValueTask.CompletedTask : realSocket.DisposeAsync();
		}
		public Task<int> SendMessageAsync(ArraySegment<byte> buf)
		{
			return ((ISocket)realSocket).SendMessageAsync(buf);
		}

		public Task<int> ReceiveMessageAsync(ArraySegment<byte> buf)
		{
			return realSocket.ReceiveMessageAsync(buf);
		}

		public Task FinalizeMessageAsync()
		{
			return messageApply.IsDummy ? Task.CompletedTask : realSocket.FinalizeMessageAsync();
		}

		/// <summary>
		/// The wrapped socket's own provider answers first; only if it returns null, or is not a
		/// provider, is the wrapped socket itself cast to TInterface, so the result may be null.
		/// </summary>
		public TInterface GetInterface<TInterface>() where TInterface : class
		{
			IInterfaceProvider provider = realSocket as IInterfaceProvider;
			if (provider != null)
			{
				TInterface i = provider.GetInterface<TInterface>();
				if (i != null)
					return i;
			}
			return realSocket as TInterface;
		}
	}
}
