using System;

namespace bbttu
{
	/// <summary>
	/// Holds a captured client hello, which is required, plus optional replay records; both are set
	/// only in the constructor.
	/// </summary>
	internal class HttpWebMessageRequestCache
	{
		private BufferSegment<byte> _clientHelloRawData;

		private BufferSegment<byte> _replayRecordsData;

		public HttpWebMessageRequestCache(BufferSegment<byte> clientHelloRawData, BufferSegment<byte> replayRecordsData)
		{
            // Only the hello is checked, so replay records may be a null segment.
            if (clientHelloRawData.IsNull)
            {
                throw new ArgumentNullException(nameof(clientHelloRawData));
            }
			ClientHelloRawData = clientHelloRawData;
			ReplayRecordsData = replayRecordsData;
		}

		public BufferSegment<byte> ClientHelloRawData
		{
			get
			{
				return _clientHelloRawData;
			}
			private set
			{
				_clientHelloRawData = value;
			}
		}

		public BufferSegment<byte> ReplayRecordsData
		{
			get
			{
				return _replayRecordsData;
			}
			private set
			{
				_replayRecordsData = value;
			}
		}

		/// <summary>
		/// Shared markers let callers tell an error apart from a failure when reusing cached data.
		/// </summary>
		public static BufferSegment<byte> Error
		{
			get
			{
				return (BufferSegment<byte>)SessionCacheMarkers.ErrorMarker;
			}
		}

		public static BufferSegment<byte> FailRawData
		{
			get
			{
				return (BufferSegment<byte>)SessionCacheMarkers.FailMarker;
			}
		}
	}
}
