// Written from its callers (the clients' control and data connections: 052's and 034's FTP, and the other clients that
// call the same): 029's older TLS API on the built TlsSocket. TlsParameters are the socket's settings under the name the
// clients use; the debug level and event arguments (the event's handler is the first commit's Rebex/Net/TlsDebug.cs); Timeout,
// LogWriter and Unprotect under the clients' names. The first commit's Rebex/Net/TlsParameters.cs and TlsOptions.cs are of
// another TLS engine and stay out (029_Rebex/part.props says on which names they rest).
using System;
using Rebex;

namespace Rebex.Net
{
	/// <summary>
	/// The TLS parameters a client negotiates with: the socket's <see cref="TlsSettings"/> under the clients' name.
	/// </summary>
	public partial class TlsParameters : TlsSettings
	{
		/// <summary>
		/// The session to resume (the FTP data connections pass the control connection's). Not handed to the built
		/// engine, which resumes sessions on its own.
		/// </summary>
		public TlsSessionInformation Session { get; set; }

		public TlsOptions Options { get; set; }
	}

	/// <summary>
	/// Workarounds for peers (the members the clients set).
	/// </summary>
	[Flags]
	public enum TlsOptions
	{
		None = 0,
		/// <summary>No empty fragment before each record (a CBC countermeasure that some servers do not handle).</summary>
		DoNotInsertEmptyFragments = 1,
	}

	/// <summary>
	/// How much of the TLS negotiation the Debug event reports.
	/// </summary>
	public enum TlsDebugLevel
	{
		None = 0,
		Important = 1,
		Info = 2,
		Normal = Info,
		All = 3,
	}

	/// <summary>
	/// Which way the data of a TLS debug event went.
	/// </summary>
	public enum TlsDebugEventSource
	{
		Unspecified = 0,
		Sent = 1,
		Received = 2,
	}

	/// <summary>
	/// A TLS debug event: its type, its direction, its level and the raw data, if any.
	/// </summary>
	[Serializable]
	public class TlsDebugEventArgs : EventArgs
	{
		private readonly TlsDebugEventType _type;
		private readonly TlsDebugEventSource _source;
		private readonly TlsDebugLevel _level;
		private readonly byte[] _data;

		public TlsDebugEventArgs(TlsDebugEventType type, TlsDebugEventSource source, TlsDebugLevel level)
		{
			_type = type;
			_source = source;
			_level = level;
		}

		public TlsDebugEventArgs(TlsDebugEventType type, TlsDebugEventSource source, TlsDebugLevel level, byte[] buffer, int offset, int count)
			: this(type, source, level)
		{
			_data = new byte[count];
			Array.Copy(buffer, offset, _data, 0, count);
		}

		public TlsDebugEventType Type => _type;

		public TlsDebugEventSource Source => _source;

		public TlsDebugLevel Level => _level;

		/// <summary>
		/// A copy of the event's raw data, or null when it has none.
		/// </summary>
		public byte[] GetRawData()
		{
			return _data == null ? null : (byte[])_data.Clone();
		}
	}

	public partial class TlsSocket
	{
		private TlsDebugLevel _debugLevel = TlsDebugLevel.None;

		/// <summary>
		/// The settings under the clients' name; a socket made with other settings gives null.
		/// </summary>
		public TlsParameters Parameters
		{
			get => Settings as TlsParameters;
			set => Settings = value;
		}

		/// <summary>
		/// Raised on the TLS events of <see cref="DebugLevel"/>.
		/// </summary>
		public event TlsDebugEventHandler Debug;

		public TlsDebugLevel DebugLevel
		{
			get => _debugLevel;
			set => _debugLevel = value;
		}

		/// <summary>
		/// The read time-out in milliseconds (as <see cref="ReadTimeout"/>).
		/// </summary>
		public int Timeout
		{
			get => ReadTimeout;
			set => ReadTimeout = value;
		}

		public ILogWriter LogWriter
		{
			get => Logger;
			set => Logger = value;
		}

		/// <summary>
		/// Ends the TLS session and leaves the connection open (as <see cref="Unsecure"/>).
		/// </summary>
		public void Unprotect()
		{
			Unsecure();
		}
	}
}
