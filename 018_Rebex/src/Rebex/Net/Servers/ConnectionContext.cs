/*
 * Holds per-connection state for the syslog server: an id, the binding, the socket (null for UDP
 * contexts) and the remote endpoint. It also runs the close exactly once. Ids come from two
 * separate static counters, so hashing, equality and the log name also take the protocol into
 * account. The first BeginClose call either asks the connection writer for a close notification or
 * closes the socket. It then completes a task that every caller receives. Logging failures are
 * swallowed so they cannot disturb closing.
 */
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace Rebex.Net.Servers
{
	internal class ConnectionContext
	{
		static int nextConnectionId;
		static int nextUdpConnectionId;

		private readonly Lazy<string> lazyNameForLogging;
		private readonly TaskCompletionSource<object> closingTaskSource;
		private readonly IServerLogWriter logger;

		public int Id { get; private set; }
		public SyslogBinding Binding { get; private set; }
		public SyslogTransportProtocol Protocol { get { return Binding.Protocol; } }

		public Socket Socket { get; private set; }
		public IPEndPoint RemoteEP { get; private set; }

		public bool Closing { get; private set; }

		public string NameForLogging { get { return lazyNameForLogging.Value; } }
		public IConnectionWriter ConnectionWriter { get; set; }

		private ConnectionContext(int id, SyslogBinding binding, Socket socket, IPEndPoint remoteEP, IServerLogWriter logger)
		{

			closingTaskSource = new TaskCompletionSource<object>();

			// After int.MaxValue, Interlocked.Increment wraps to negative values; this maps them
			// back to non-negative ones, e.g. int.MinValue becomes 0 and -1 becomes int.MaxValue.
			Id = id < 0 ? ((id + 1) + int.MaxValue) : id;
			Binding = binding;
			Socket = socket;
			RemoteEP = remoteEP;
			this.logger = logger;

			// The name is built on first use, after Id and Binding are set.
			lazyNameForLogging = new Lazy<string>(BuildLogNameForConnection);
		}

		public static ConnectionContext CreateConnectionContext(SyslogBinding binding, Socket socket, IServerLogWriter logger)
		{
			return new ConnectionContext(Interlocked.Increment(ref nextConnectionId), binding, socket, socket.RemoteEndPoint as IPEndPoint,  logger);
		}

		public static ConnectionContext CreateUdpConnectionContext(SyslogBinding binding, IPEndPoint remoteEP, IServerLogWriter logger)
		{
			return new ConnectionContext(Interlocked.Increment(ref nextUdpConnectionId), binding, null, remoteEP, logger);
		}

		public override int GetHashCode()
		{
			if (Protocol != SyslogTransportProtocol.Udp)
				return Id;

			// A UDP context and a TCP context can share a counter value, so UDP hashes use the
			// complement to separate them.
			return  ~Id;
		}

		public override bool Equals(object obj)
		{
			var otherCC = obj as ConnectionContext;
			if (otherCC != null && otherCC.Id == Id &&  otherCC.Protocol == Protocol)
				return object.ReferenceEquals(otherCC.RemoteEP, RemoteEP);

			return false;
		}

		public void BeginClose(int delayBeforeClose)
		{
			try
			{
				// Waits up to delayBeforeClose milliseconds; a timeout is only logged, and the
				// close itself keeps running.
				if (BeginClose().Wait(delayBeforeClose))
					return;

				LogMessage(LogLevel.Info, NameForLogging, "Connection was not closed within the time limit.");
			}
			catch (Exception e){
				LogError(e);
			}
		}
		
		public Task BeginClose()
		{
			// Double-checked under the lock so only the first caller runs the closing steps below;
			// later callers get the same task.
			if (!Closing)
			{
				lock (closingTaskSource)
				{
					if (!Closing)
					{
						Closing = true;
					}
					else
					{
						return closingTaskSource.Task;
					}
				}
			}
			else
			{
				return closingTaskSource.Task;
			}

			if (logger.Level <= LogLevel.Info)
				LogMessage(LogLevel.Info, NameForLogging, "Closing connection: {0}<=={1}==>{2}.", Binding.LocalEndPoint, Protocol, RemoteEP);

			if (ConnectionWriter != null)
			{
				try
				{
					// The continuation runs whether the notification succeeds or fails;
					// task.Exception is null on success, so nothing is logged then, and the task
					// is completed either way.
					ConnectionWriter.WriteCloseNotify().ContinueWith(task => LogErrorAndSetClosed(task.Exception));
				}
				catch (Exception e) { LogErrorAndSetClosed(e); }
			}
			else
			{
				try
				{
					Socket.Close();
				}
				catch (Exception e)
				{
					LogError(e);
				}
				finally
				{
					// The task is completed in finally, so waiters are released even if closing
					// the socket throws.
					SetClosed();
				}
			}
			
			
			return closingTaskSource.Task;
		}

		private void SetClosed()
		{
			closingTaskSource.TrySetResult(null);
		}

		private void LogErrorAndSetClosed(Exception exception)
		{
			try
			{
				LogError(exception);
			}
			finally
			{
				SetClosed();
			}
		}

		private void LogError(Exception exception)
		{
			if (exception != null)
				LogMessage(LogLevel.Info, NameForLogging, "Error while closing connection: {0}", exception);
		}

		private void LogMessage(LogLevel level, string source, string format, params object[] args)
		{
			try
			{
				// A failed cast to IFormattingLogWriter is swallowed here like any other logging
				// error.
				ServerLogTools.Write((IFormattingLogWriter)logger, level, source, format, args);
			}
			catch
			{
			}
		}

		private void LogMessage(LogLevel level, string source, string message)
		{
			try
			{
				logger.Write(level, source, message);
			}
			catch
			{
			}
		}

		private string BuildLogNameForConnection()
		{
			if (Protocol != SyslogTransportProtocol.Udp)
				return string.Format("Connection #{0}", Id);

			return string.Format("UDP #{0}", Id);
		}
	}
}
