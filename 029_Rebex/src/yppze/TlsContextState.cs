using System;
using Rebex.Net;

namespace yppze
{
	/// <summary>
	/// Represents saved TLS client context.
	/// </summary>
	internal class TlsContextState
	{
		private akanc<byte> clientHelloRawData;
		private akanc<byte> replayRecordsData;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="clientHelloRawData">TLS Client Hello RawData</param>
		/// <param name="replayRecordsData">TLS session replayed records data</param>
		public TlsContextState(akanc<byte> clientHelloRawData, akanc<byte> replayRecordsData)
		{
			// Only the client hello is validated: the check reads babro on the akanc value, and
			// replayRecordsData is stored as given without any check.
			if (clientHelloRawData.babro)
				throw new ArgumentNullException("clientHelloRawData");

			// Both values are set once here; the private setters mean the state is fixed after
			// construction.
			ClientHelloRawData = clientHelloRawData;
			ReplayRecordsData = replayRecordsData;
		}

		/// <summary>
		/// Gets the TLS Client Hello raw data.
		/// </summary>
		public akanc<byte> ClientHelloRawData
		{
			get { return clientHelloRawData; }
			private set { clientHelloRawData = value; }
		}

		/// <summary>
		/// Gets the TLS session replayed records data.
		/// </summary>
		public akanc<byte> ReplayRecordsData
		{
			get { return replayRecordsData; }
			private set { replayRecordsData = value; }
		}

		/// <summary>
		/// Static and shared by every instance, so this does not depend on any saved context.
		/// </summary>
		public static akanc<byte> SharedDataFirst
		{
			get { return xahbp.lpjtq; }
		}

		public static akanc<byte> SharedDataSecond
		{
			get { return xahbp.hshkg; }
		}
	}
}
