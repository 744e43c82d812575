/*
 * Stores a client hello byte buffer and a replay records byte buffer, fixed at construction, plus
 * static defaults read from fvpjw.
 */
using System;

namespace gseug
{
	internal class ClientHelloReplayData
	{
		private ahssr<byte> clientHelloRawData;

		private ahssr<byte> replayRecordsData;
		public ahssr<byte> ClientHelloRawData
		{
			get
			{
				return clientHelloRawData;
			}
			private set
			{
				clientHelloRawData = value;
			}
		}
		public ahssr<byte> ReplayRecordsData
		{
			get
			{
				return replayRecordsData;
			}
			private set
			{
				replayRecordsData = value;
			}
		}
		public ClientHelloReplayData(ahssr<byte> clientHelloRawData, ahssr<byte> replayRecordsData)
		{
			// Only the client hello buffer is checked: a true gzxme throws, while the replay
			// buffer is stored as given.
			if (clientHelloRawData.gzxme)
			{
				throw new ArgumentNullException(global::ex.fm(945));
			}
			ClientHelloRawData = clientHelloRawData;
			ReplayRecordsData = replayRecordsData;
		}
		/// <summary>
		/// Read through to fvpjw on each access.
		/// </summary>
		public static ahssr<byte> DefaultClientHelloRawData
		{
			get
			{
				return fvpjw.wjmfp;
			}
		}
		public static ahssr<byte> DefaultReplayRecordsData
		{
			get
			{
				return fvpjw.sicxn;
			}
		}
	}
}
