/*
 * Pairs two byte blocks that are set once at construction, where the first must be non-null, and
 * exposes two static marker blocks taken from BufferHelper.
 */
using System;

namespace Rebex.Security.Ssl
{
	internal class CookieContext
	{
		private DataBlock<byte> clientHelloRawData;
		private DataBlock<byte> replayRecordsData;
		
		public DataBlock<byte> ClientHelloRawData 
		{
			get { return this.clientHelloRawData; }
			// The setters are private, so both blocks can only be assigned by the constructor.
			private set { this.clientHelloRawData = value; }
		}

		public DataBlock<byte> ReplayRecordsData
		{
			get { return this.replayRecordsData; }
			private set { this.replayRecordsData = value; }
		}

		public static DataBlock<byte> Empty
		{
			get { return (DataBlock<byte>)BufferHelper.EmptyBytes; }
		}

		public static DataBlock<byte> NotFound
		{
			get { return (DataBlock<byte>)BufferHelper.NotFoundMarker; }
		}

		public CookieContext (DataBlock<byte> clientHelloRawData, DataBlock<byte> replayRecordsData)
		{
			// Only the first block is checked, so replayRecordsData may be a null block.
			if (clientHelloRawData.IsNull)
				throw new ArgumentNullException ("clientHelloRawData");

			this.ClientHelloRawData = clientHelloRawData;
			this.ReplayRecordsData = replayRecordsData;
		}
	}
}
