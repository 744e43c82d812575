// Written from its callers (TimeBase's asynchronous dispatch, Rebex.Legacy.NtpExtensions, NtpMode and NtpLeapIndicator):
// a simple NTP client (SNTP, RFC 4330) over UDP on TimeBase.
using System;
using System.Net.Sockets;
using System.Runtime.CompilerServices;

namespace Rebex.Net
{
	/// <summary>
	/// Queries an NTP server for its time and for the local clock's offset from it.
	/// </summary>
	public class Ntp : TimeBase
	{
		public const int DefaultPort = 123;

		private const int PacketLength = 48;
		private const byte Version = 4;

		public Ntp(string serverName) : this(serverName, DefaultPort)
		{
		}

		public Ntp(string serverName, int serverPort) : base(serverName, serverPort)
		{
		}

		/// <summary>
		/// Sends a client request and reads the server's answer; the local times of sending and of receipt make the
		/// offset and the delay.
		/// </summary>
		internal NtpResponse QueryResponse()
		{
			byte[] request = new byte[PacketLength];
			request[0] = (byte)((Version << 3) | (byte)NtpMode.Client);
			byte[] response = new byte[PacketLength];
			var received = new StrongBox<DateTime>();
			using (var socket = CreateSocket())
			{
				try
				{
					DateTime sent = DateTime.UtcNow;
					NtpResponse.WriteTimestamp(request, 40, sent);
					SendRequest(socket, request);
					int read = ReceiveResponse(socket, response, received);
					return NtpResponse.Create(response, read, sent, received.Value);
				}
				catch (SocketException ex)
				{
					ThrowSocketError(ex);
					throw;
				}
			}
		}

		internal override DateTime QueryTime()
		{
			return QueryResponse().Time;
		}

		internal override void OnResponseReceived(object info)
		{
			((StrongBox<DateTime>)info).Value = DateTime.UtcNow;
		}

		internal static object NtpAsyncOperation(object target, Enum operation, object[] args)
		{
			Ntp client = (Ntp)target;
			switch ((NtpOperation)operation)
			{
				case NtpOperation.GetTimeOp:
					return client.QueryResponse();
				default:
					throw new InvalidOperationException("Invalid asynchronous method.");
			}
		}

		internal new IAsyncResult BeginGetTime(AsyncCallback asyncCallback, object asyncState)
		{
			return BeginAsync(false, this, NtpOperation.GetTimeOp, asyncCallback, asyncState);
		}

		internal new NtpResponse EndGetTime(IAsyncResult asyncResult)
		{
			return (NtpResponse)EndAsync(asyncResult, this, "GetTime", NtpOperation.GetTimeOp);
		}

		/// <summary>
		/// Operations of this client.
		/// </summary>
		private enum NtpOperation
		{
			GetTimeOp
		}
	}

	/// <summary>
	/// An NTP server's answer, with the local clock's offset from the server and the round-trip delay.
	/// </summary>
	public class NtpResponse
	{
		private static readonly DateTime Era0 = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc);
		private static readonly DateTime Era1 = Era0.AddSeconds(4294967296.0);

		private NtpResponse(NtpLeapIndicator leapIndicator, NtpMode mode, int stratum, DateTime time, TimeSpan offset, TimeSpan delay)
		{
			LeapIndicator = leapIndicator;
			Mode = mode;
			Stratum = stratum;
			Time = time;
			TimeOffset = offset;
			RoundTripDelay = delay;
		}

		public NtpLeapIndicator LeapIndicator { get; }

		public NtpMode Mode { get; }

		public int Stratum { get; }

		/// <summary>
		/// The server's time when the answer came (local time): the local clock then, corrected by the offset.
		/// </summary>
		public DateTime Time { get; }

		/// <summary>
		/// How far the local clock is behind the server's (negative when it is ahead).
		/// </summary>
		public TimeSpan TimeOffset { get; }

		public TimeSpan RoundTripDelay { get; }

		/// <summary>
		/// Reads a server's answer (RFC 4330, section 5): offset ((T2 - T1) + (T3 - T4)) / 2, delay (T4 - T1) - (T3 - T2).
		/// </summary>
		internal static NtpResponse Create(byte[] data, int length, DateTime sent, DateTime received)
		{
			if (length < data.Length)
				throw new TimeException("Invalid NTP response.");
			var mode = (NtpMode)(data[0] & 7);
			if (mode != NtpMode.Server)
				throw new TimeException("Invalid NTP response mode (" + mode + ").");

			DateTime serverReceived = ReadTimestamp(data, 32);
			DateTime serverSent = ReadTimestamp(data, 40);
			TimeSpan offset = TimeSpan.FromTicks(((serverReceived - sent) + (serverSent - received)).Ticks / 2);
			TimeSpan delay = (received - sent) - (serverSent - serverReceived);
			return new NtpResponse((NtpLeapIndicator)(data[0] >> 6), mode, data[1], (received + offset).ToLocalTime(), offset, delay);
		}

		/// <summary>
		/// An NTP timestamp: seconds and a 32-bit binary fraction since 1900 (era 0), or since 2036 when the top bit of
		/// the seconds is clear (era 1, RFC 4330, section 3).
		/// </summary>
		private static DateTime ReadTimestamp(byte[] data, int offset)
		{
			uint seconds = ReadUInt32(data, offset);
			uint fraction = ReadUInt32(data, offset + 4);
			DateTime era = (seconds & 0x80000000) != 0 ? Era0 : Era1;
			return era.AddTicks(seconds * TimeSpan.TicksPerSecond + (long)(fraction * (double)TimeSpan.TicksPerSecond / 4294967296.0));
		}

		internal static void WriteTimestamp(byte[] data, int offset, DateTime utc)
		{
			long ticks = (utc - (utc < Era1 ? Era0 : Era1)).Ticks;
			WriteUInt32(data, offset, (uint)(ticks / TimeSpan.TicksPerSecond));
			WriteUInt32(data, offset + 4, (uint)(ticks % TimeSpan.TicksPerSecond * 4294967296.0 / TimeSpan.TicksPerSecond));
		}

		private static uint ReadUInt32(byte[] data, int offset)
		{
			return (uint)(data[offset] << 24 | data[offset + 1] << 16 | data[offset + 2] << 8 | data[offset + 3]);
		}

		private static void WriteUInt32(byte[] data, int offset, uint value)
		{
			data[offset] = (byte)(value >> 24);
			data[offset + 1] = (byte)(value >> 16);
			data[offset + 2] = (byte)(value >> 8);
			data[offset + 3] = (byte)value;
		}
	}
}
