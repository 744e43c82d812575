/*
 * Pairs raw ClientHello bytes with replay record bytes in one object whose values are fixed once
 * built, since both setters are private. It also exposes two static byte views converted from the
 * SessionCacheMarkers error and fail markers.
 */
using System;
using Rebex;

namespace bbttu
{
	internal class HttpWebMessageRequestCache
	{
		private ArrayView<byte> _clientHelloRawData;

		private ArrayView<byte> _replayRecordsData;

		public HttpWebMessageRequestCache(ArrayView<byte> clientHelloRawData, ArrayView<byte> replayRecordsData)
		{
            // Only the ClientHello view is checked; a null replayRecordsData view is stored as it
            // is.
            if (clientHelloRawData.IsNull)
            {
                throw new ArgumentNullException(nameof(clientHelloRawData));
            }
			ClientHelloRawData = clientHelloRawData;
			ReplayRecordsData = replayRecordsData;
		}

		public ArrayView<byte> ClientHelloRawData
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

		public ArrayView<byte> ReplayRecordsData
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

		public static ArrayView<byte> Error
		{
			get
			{
				// The explicit conversion runs on every read rather than being cached in a field.
				return (ArrayView<byte>)SessionCacheMarkers.ErrorMarker;
			}
		}

		public static ArrayView<byte> FailRawData
		{
			get
			{
				return (ArrayView<byte>)SessionCacheMarkers.FailMarker;
			}
		}
	}
}
