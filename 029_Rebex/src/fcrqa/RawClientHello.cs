using System;
using Rebex;

namespace fcrqa
{
	/// <summary>
	/// Holds data which is used to continue a TLS 1.3 handshake by resending ClientHello.
	/// </summary>
	internal class RawClientHello
	{
		/// <summary>
		/// Raw data of ClientHello which should be resent to allow TLS 1.3 session resumption.
		/// </summary>
		public rytrh<byte> ClientHelloRawData { get; private set; }

		/// <summary>
		/// Raw data of TLS 1.3 Records holding EarlyData.
		/// </summary>
		public rytrh<byte> ReplayRecordsData { get; private set; }

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="clientHelloRawData">Raw data of ClientHello to resend for session resumption</param>
		/// <param name="replayRecordsData">Raw data of TLS 1.3 Records holding EarlyData</param>
		public RawClientHello(rytrh<byte> clientHelloRawData, rytrh<byte> replayRecordsData)
		{
			// The ClientHello is required, so a value whose nrlzn flag is set is rejected here;
			// the replay records are stored without any check and may be whatever the caller
			// passed.
			if (clientHelloRawData.nrlzn) throw new ArgumentNullException(ez.fo(44134));
			ClientHelloRawData = clientHelloRawData;
			ReplayRecordsData = replayRecordsData;
		}

		/// <summary>
		/// Both defaults are built fresh from spsyb fields on every read, shared by all callers.
		/// </summary>
		public static rytrh<byte> DefaultClientHelloData { get { return (rytrh<byte>)spsyb.bohmp; } }

		public static rytrh<byte> DefaultReplayRecordsData { get { return (rytrh<byte>)spsyb.pgrty; } }
	}
}
