/*
 * Exposes Socket's Begin/End receive, send, accept and connect calls as zeodo or smsua results.
 * Each method creates a gjtog with the socket and starts the Begin call, passing one of the static
 * callbacks and the gjtog as state. It then returns the gjtog's hrymq. End runs exactly once:
 * inline when the operation finished synchronously, otherwise in the callback, which finds the
 * socket again through hrymq.dvjte. Values go to eeltq, and exceptions from End go to cdnyu.
 */
using System;
using System.Net.Sockets;

namespace swhhl
{
	[ExtensionMarker]
	internal static class SocketTaskExtensions
	{
		[ExtensionMarker]
		public static zeodo<int> ReceiveAsync(Socket socket, ArraySegment<byte> buffer, SocketFlags socketFlags)
		{
			if (socket == null)
			{
				throw new ArgumentNullException("socket");
			}
			// The callbacks read the socket back from hrymq.dvjte as a Socket, so they depend on
			// this constructor argument.
			gjtog<int> source = new gjtog<int>(socket);
			// Exceptions thrown by BeginReceive itself, such as for an invalid buffer range, are
			// not caught here. They reach the caller directly instead of through the returned
			// task.
			IAsyncResult asyncResult = socket.BeginReceive(buffer.Array, buffer.Offset, buffer.Count, socketFlags, receiveCallback, source);
			// On synchronous completion the callback returns early, so End must be called here and
			// the gjtog settled before it is returned.
			if (asyncResult.CompletedSynchronously)
			{
				try
				{
					int received = socket.EndReceive(asyncResult);
					source.eeltq(received);
				}
				catch (Exception exception)
				{
					source.cdnyu(exception);
				}
			}
			return source.hrymq;
		}

		[ExtensionMarker]
		public static zeodo<int> SendAsync(Socket socket, ArraySegment<byte> buffer, SocketFlags socketFlags)
		{
			if (socket == null)
			{
				throw new ArgumentNullException("socket");
			}
			gjtog<int> source = new gjtog<int>(socket);
			IAsyncResult asyncResult = socket.BeginSend(buffer.Array, buffer.Offset, buffer.Count, socketFlags, sendCallback, source);
			if (asyncResult.CompletedSynchronously)
			{
				try
				{
					int sent = socket.EndSend(asyncResult);
					source.eeltq(sent);
				}
				catch (Exception exception)
				{
					source.cdnyu(exception);
				}
			}
			return source.hrymq;
		}

		[ExtensionMarker]
		public static zeodo<Socket> AcceptAsync(Socket socket)
		{
			if (socket == null)
			{
				throw new ArgumentNullException("socket");
			}
			gjtog<Socket> source = new gjtog<Socket>(socket);
			IAsyncResult asyncResult = socket.BeginAccept(acceptCallback, source);
			if (asyncResult.CompletedSynchronously)
			{
				try
				{
					Socket accepted = socket.EndAccept(asyncResult);
					source.eeltq(accepted);
				}
				catch (Exception exception)
				{
					source.cdnyu(exception);
				}
			}
			return source.hrymq;
		}

		[ExtensionMarker]
		public static smsua ConnectAsync(Socket socket, System.Net.EndPoint remoteEP)
		{
			if (socket == null)
			{
				throw new ArgumentNullException("socket");
			}
			if (remoteEP == null)
			{
				throw new ArgumentNullException("remoteEP");
			}
			// Connect yields no value, so a gjtog<xdnbv> is completed with xdnbv.hnihb and its
			// hrymq is returned as smsua.
			gjtog<xdnbv> source = new gjtog<xdnbv>(socket);
			IAsyncResult asyncResult = socket.BeginConnect(remoteEP, connectCallback, source);
			if (asyncResult.CompletedSynchronously)
			{
				try
				{
					socket.EndConnect(asyncResult);
					source.eeltq(xdnbv.hnihb);
				}
				catch (Exception exception)
				{
					source.cdnyu(exception);
				}
			}
			return source.hrymq;
		}

		private static void OnAcceptCompleted(IAsyncResult asyncResult)
		{
			// A synchronous completion was already ended by the starting method. Going on here
			// would call End twice on the same IAsyncResult.
			if (asyncResult.CompletedSynchronously)
			{
				return;
			}
			// AsyncState is the gjtog passed to BeginAccept; its task's dvjte is expected to hold
			// the socket given to AcceptAsync.
			gjtog<Socket> source = asyncResult.AsyncState as gjtog<Socket>;
			Socket socket = source.hrymq.dvjte as Socket;
			try
			{
				Socket accepted = socket.EndAccept(asyncResult);
				source.eeltq(accepted);
			}
			catch (Exception exception)
			{
				source.cdnyu(exception);
			}
		}

		private static void OnConnectCompleted(IAsyncResult asyncResult)
		{
			if (asyncResult.CompletedSynchronously)
			{
				return;
			}
			gjtog<xdnbv> source = asyncResult.AsyncState as gjtog<xdnbv>;
			Socket socket = source.hrymq.dvjte as Socket;
			try
			{
				socket.EndConnect(asyncResult);
				source.eeltq(xdnbv.hnihb);
			}
			catch (Exception exception)
			{
				source.cdnyu(exception);
			}
		}

		private static void OnReceiveCompleted(IAsyncResult asyncResult)
		{
			if (asyncResult.CompletedSynchronously)
			{
				return;
			}
			gjtog<int> source = asyncResult.AsyncState as gjtog<int>;
			Socket socket = source.hrymq.dvjte as Socket;
			try
			{
				int received = socket.EndReceive(asyncResult);
				source.eeltq(received);
			}
			catch (Exception exception)
			{
				source.cdnyu(exception);
			}
		}

		private static void OnSendCompleted(IAsyncResult asyncResult)
		{
			if (asyncResult.CompletedSynchronously)
			{
				return;
			}
			gjtog<int> source = asyncResult.AsyncState as gjtog<int>;
			Socket socket = source.hrymq.dvjte as Socket;
			try
			{
				int sent = socket.EndSend(asyncResult);
				source.eeltq(sent);
			}
			catch (Exception exception)
			{
				source.cdnyu(exception);
			}
		}

		/// <summary>
		/// Each callback delegate is created once and shared by every call, so starting an
		/// operation creates no new delegate.
		/// </summary>
		private static readonly AsyncCallback receiveCallback = new AsyncCallback(OnReceiveCompleted);

		private static readonly AsyncCallback sendCallback = new AsyncCallback(OnSendCompleted);

		private static readonly AsyncCallback acceptCallback = new AsyncCallback(OnAcceptCompleted);

		private static readonly AsyncCallback connectCallback = new AsyncCallback(OnConnectCompleted);
	}
}
