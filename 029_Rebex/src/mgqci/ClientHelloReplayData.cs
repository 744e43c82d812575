/*
 * Pairs a ClientHello payload with a second byte sequence, both set once in the constructor and
 * read-only outside the class. The constructor throws ArgumentNullException when the ClientHello's
 * cvwdx flag is true. Two static properties cast values from oskqh to cfiop<byte>.
 */
using System;

namespace mgqci
{
	internal class ClientHelloReplayData
	{
		public cfiop<byte> ClientHelloRawData
		{
			get
			{
				return this.clientHelloRawData;
			}
			private set
			{
				this.clientHelloRawData = value;
			}
		}

		public cfiop<byte> ReplayRecordsData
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

		public ClientHelloReplayData(cfiop<byte> clientHelloRawData, cfiop<byte> replayRecordsData)
		{
			// Only the ClientHello is checked; the replay records are stored as given, so callers
			// must handle a value that would fail this check.
			if (clientHelloRawData.cvwdx)
			{
				throw new ArgumentNullException(global::fb.fq(57778));
			}
			this.ClientHelloRawData = clientHelloRawData;
			this.ReplayRecordsData = replayRecordsData;
		}

		public static cfiop<byte> FirstPlaceholder
		{
			get
			{
				return (cfiop<byte>)oskqh.flrea;
			}
		}

		public static cfiop<byte> SecondPlaceholder
		{
			get
			{
				return (cfiop<byte>)oskqh.nxjid;
			}
		}

		private cfiop<byte> clientHelloRawData;

		private cfiop<byte> replayRecordsData;

	}
}
