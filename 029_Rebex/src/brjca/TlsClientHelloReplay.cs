/*
 * Holds a raw TLS ClientHello buffer and a replay-records buffer, both set once by the constructor
 * and read-only afterwards. Static properties return default buffers from ltyjp.
 */
using System;

namespace brjca
{
	internal class TlsClientHelloReplay
	{
		public TlsClientHelloReplay(bclfr<byte> clientHelloRawData, bclfr<byte> replayRecordsData)
		{
			// Only the ClientHello buffer is checked: ArgumentNullException is thrown when its
			// hcfhr is true, while the replay buffer is stored unchecked.
			if (clientHelloRawData.hcfhr)
			{
				throw new ArgumentNullException(global::ez.fo(56912));
			}
			this.ClientHelloRawData = clientHelloRawData;
			this.ReplayRecordsData = replayRecordsData;
		}

		public bclfr<byte> ClientHelloRawData
		{
			get
			{
				return this.clientHelloRawData;
			}
			// The setter is private, so values change only through the constructor.
			private set
			{
				this.clientHelloRawData = value;
			}
		}

		public bclfr<byte> ReplayRecordsData
		{
			get
			{
				return this.replayRecordsData;
			}
			private set
			{
				this.replayRecordsData = value;
			}
		}

		public static bclfr<byte> DefaultClientHelloRawData
		{
			get
			{
				return ltyjp.fndzz;
			}
		}

		public static bclfr<byte> DefaultReplayRecordsData
		{
			get
			{
				return ltyjp.wxnmk;
			}
		}

		private bclfr<byte> clientHelloRawData;

		private bclfr<byte> replayRecordsData;
	}
}
