/*
 * Pairs the raw ClientHello bytes with replay-record bytes; both are fixed once the constructor
 * runs, since the setters are private.
 */
namespace Rebex.Security.Certificates.Internal
{
	using System;

	#region TlsClientHelloInfo Class

	/// <summary>
	/// Client Hello info used in TLS 1.3 PSK mode for server-based anti-replay detection. 
	/// </summary>
	internal class TlsClientHelloInfo
	{
		private ArraySlice<byte> _tlsClientHelloRawData;

		private ArraySlice<byte> _tlsReplayRecordsData;

		public TlsClientHelloInfo(ArraySlice<byte> clientHelloRawData, ArraySlice<byte> replayRecordsData)
		{
			// Only the ClientHello slice must be present; a null replay-records slice is accepted
			// and stored unchanged.
			if (clientHelloRawData.IsNull)
			{
				throw new ArgumentNullException("clientHelloRawData");
			}

			TlsClientHelloRawData = clientHelloRawData;
			TlsReplayRecordsData = replayRecordsData;
		}

		public ArraySlice<byte> TlsClientHelloRawData
		{
			get { return _tlsClientHelloRawData; }
			private set { _tlsClientHelloRawData = value; }
		}

		public ArraySlice<byte> TlsReplayRecordsData
		{
			get { return _tlsReplayRecordsData; }
			private set { _tlsReplayRecordsData = value; }
		}

		/// <summary>
		/// Forwards BufferDefaults.EmptyData so callers can get this value through this class
		/// without referring to BufferDefaults.
		/// </summary>
		public static ArraySlice<byte> EmptyData
		{
			get { return BufferDefaults.EmptyData; }
		}

		public static ArraySlice<byte> NoData
		{
			get { return BufferDefaults.NoData; }
		}
	}

	#endregion

}
