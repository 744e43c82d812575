// Written from what the listener's files imply (ConnectionContext, SyslogConnectionInfo, MessageFramer with
// SyslogBuffer, SocketConnection, the event arguments and the SyslogServerInfo licence descriptor): the server that
// binds, accepts, reads and parses, and raises the received messages.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Rebex.Net.Servers;

namespace Rebex.Net
{
	/// <summary>
	/// Receives syslog messages over UDP and TCP on its bindings.
	/// </summary>
	public class SyslogServer : IDisposable
	{
		private const int CloseDelay = 1000;

		private List<SyslogBinding> bindings;
		private List<SyslogConnectionInfo> listeners;
		private ConcurrentDictionary<ConnectionContext, IConnection> connections;
		private IFormattingLogWriter logger;

		/// <summary>
		/// Checks the Syslog licence first.
		/// </summary>
		public SyslogServer()
		{
			try
			{
				przdo.vdyep.onwkl(SyslogServerInfo.Create());
			}
			catch (przdo.syofb ex)
			{
				throw new SyslogException(ex.Message);
			}
			bindings = new List<SyslogBinding>();
			listeners = new List<SyslogConnectionInfo>();
			connections = new ConcurrentDictionary<ConnectionContext, IConnection>();
			logger = new LogWriterAdapter(this);
		}

		/// <summary>
		/// Raised for each message received.
		/// </summary>
		public event EventHandler<SyslogMessageReceivedEventArgs> MessageReceived;

		/// <summary>
		/// Raised when received data are not a valid message, or a connection fails.
		/// </summary>
		public event EventHandler<SyslogErrorEventArgs> ErrorOccurred;

		public ILogWriter LogWriter { get; set; }

		/// <summary>
		/// Adds a binding; it is opened by <see cref="Start"/>.
		/// </summary>
		public SyslogBinding Bind(SyslogTransportProtocol protocol, IPEndPoint localEndPoint)
		{
			if (!Enum.IsDefined(protocol))
				throw ExceptionUtils.CreateArgumentOutOfRangeException("protocol", protocol, "Argument is out of range of valid values.");
			if (localEndPoint == null)
				throw new ArgumentNullException("localEndPoint");
			var binding = new SyslogBinding(protocol, localEndPoint);
			lock (bindings)
				bindings.Add(binding);
			return binding;
		}

		/// <summary>
		/// Opens every binding and starts receiving.
		/// </summary>
		public void Start()
		{
			lock (bindings)
			{
				foreach (SyslogBinding binding in bindings)
				{
					bool udp = binding.Protocol == SyslogTransportProtocol.Udp;
					var socket = new Socket(binding.LocalEndPoint.AddressFamily, udp ? SocketType.Dgram : SocketType.Stream, udp ? ProtocolType.Udp : ProtocolType.Tcp);
					socket.Bind(binding.LocalEndPoint);
					binding.LocalEndPoint = (IPEndPoint)socket.LocalEndPoint;
					var listener = new SyslogConnectionInfo(socket, binding);
					listeners.Add(listener);
					if (udp)
					{
						Task.Run(() => ReceiveDatagrams(listener));
					}
					else
					{
						socket.Listen(100);
						Task.Run(() => AcceptConnections(listener));
					}
				}
			}
		}

		/// <summary>
		/// Closes the bindings and the connections.
		/// </summary>
		public void Stop()
		{
			lock (bindings)
			{
				foreach (SyslogConnectionInfo listener in listeners)
					listener.Dispose();
				listeners.Clear();
			}
			foreach (ConnectionContext context in connections.Keys)
				context.BeginClose(CloseDelay);
		}

		void IDisposable.Dispose()
		{
			Stop();
		}

		private void ReceiveDatagrams(SyslogConnectionInfo listener)
		{
			byte[] buffer = new byte[65536];
			SyslogBinding binding = listener.Binding;
			while (!listener.Disposed)
			{
				EndPoint remote = new IPEndPoint(binding.LocalEndPoint.AddressFamily == AddressFamily.InterNetworkV6 ? IPAddress.IPv6Any : IPAddress.Any, 0);
				int length;
				try
				{
					length = listener.Socket.ReceiveFrom(buffer, ref remote);
				}
				catch (Exception ex) when (ex is SocketException || ex is ObjectDisposedException)
				{
					if (!listener.Disposed)
						OnError(ex, null, binding);
					continue;
				}
				if (binding.Parser.TryParse(ArrayUtil.Segment(buffer, 0, length), binding.ParserOptions, out SyslogMessage message))
					OnMessage(binding, message, (IPEndPoint)remote);
				else
					OnUnparsed(buffer, 0, length, (IPEndPoint)remote, binding);
			}
		}

		private void AcceptConnections(SyslogConnectionInfo listener)
		{
			while (!listener.Disposed)
			{
				Socket socket;
				try
				{
					socket = listener.Socket.Accept();
				}
				catch (Exception ex) when (ex is SocketException || ex is ObjectDisposedException)
				{
					if (!listener.Disposed)
						OnError(ex, null, listener.Binding);
					continue;
				}
				ConnectionContext context = ConnectionContext.CreateConnectionContext(listener.Binding, socket, logger);
				var connection = new SocketConnection(socket);
				connections[context] = connection;
				_ = ReadConnection(context, connection);
			}
		}

		private async Task ReadConnection(ConnectionContext context, IConnection connection)
		{
			var buffer = new SyslogBuffer(4096);
			var framer = new MessageFramer(context.Binding);
			try
			{
				while (!context.Closing)
				{
					if (buffer.FreeBytes == 0)
						buffer.ResizeUp(buffer.Length * 2);
					int read = await ReadAsync(connection, buffer.Buffer, buffer.WriteIndex, buffer.FreeBytes);
					if (read == 0)
						break;
					buffer.Write(read);
					while (buffer.UnreadBytes > 0)
					{
						MessageFramer.Result result = framer.Read(buffer);
						if (result.FramerState == MessageFramer.FramerResult.NotEnoughData)
							break;
						if (result.FramerState == MessageFramer.FramerResult.MessageRead)
							OnMessage(context.Binding, result.Message, context.RemoteEP);
						else
							OnUnparsed(result.EmbeddedBuffer, result.EmbeddedBufferOffset, result.EmbeddedBufferLength, context.RemoteEP, context.Binding);
					}
				}
			}
			catch (Exception ex)
			{
				if (!context.Closing)
					OnError(ex, context.RemoteEP, context.Binding);
			}
			connections.TryRemove(context, out _);
			await context.BeginClose();
		}

		private static Task<int> ReadAsync(IConnection connection, byte[] buffer, int offset, int count)
		{
			var completion = new TaskCompletionSource<int>(TaskCreationOptions.RunContinuationsAsynchronously);
			connection.BeginRead(buffer, offset, count, asyncResult =>
			{
				try
				{
					completion.TrySetResult(connection.EndRead(asyncResult));
				}
				catch (Exception ex)
				{
					completion.TrySetException(ex);
				}
			});
			return completion.Task;
		}

		private void OnMessage(SyslogBinding binding, SyslogMessage message, IPEndPoint remote)
		{
			MessageReceived?.Invoke(this, new SyslogMessageReceivedEventArgs(binding, message, remote, DateTime.Now));
		}

		private void OnUnparsed(byte[] buffer, int offset, int length, IPEndPoint remote, SyslogBinding binding)
		{
			byte[] raw = new byte[length];
			Array.Copy(buffer, offset, raw, 0, length);
			OnError(new SyslogException("Invalid syslog message received.") { RawData = raw }, remote, binding);
		}

		private void OnError(Exception error, IPEndPoint remote, SyslogBinding binding)
		{
			ErrorOccurred?.Invoke(this, new SyslogErrorEventArgs(error, remote, binding));
		}

		/// <summary>
		/// Hands the connections' log messages to <see cref="LogWriter"/>.
		/// </summary>
		private sealed class LogWriterAdapter : IFormattingLogWriter
		{
			private readonly SyslogServer server;

			public LogWriterAdapter(SyslogServer server)
			{
				this.server = server;
			}

			public LogLevel Level => server.LogWriter?.Level ?? LogLevel.Off;

			public void Write(LogLevel level, string source, string message)
			{
				server.LogWriter?.Write(level, typeof(SyslogServer), 0, source, message);
			}
		}
	}
}
