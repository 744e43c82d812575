using System;

namespace fhbfp
{
	/// <summary>
	/// DTLS client hello data.
	/// </summary>
	internal class txbyx
	{
		// client hello raw data
		private vwphg<byte> clientHelloData;

		// replay records used by dtls client in verify state
		private vwphg<byte> replayRecords;

		public vwphg<byte> vqogc
		{
			get { return clientHelloData; }
			private set { clientHelloData = value; }
		}

		public vwphg<byte> uewol
		{
			get { return replayRecords; }
			private set { replayRecords = value; }
		}

		/// <summary>
		/// Shared default value, returned as the same instance on every call.
		/// </summary>
		public static vwphg<byte> invyo
		{
			get { return zdlqt.dwlxr; }
		}

		public static vwphg<byte> nepma
		{
			get { return zdlqt.efimv; }
		}

		/// <summary>
		/// Instantiate new data for dtls client.
		/// </summary>
		/// <param name="clientHelloRawData">Client hello raw data.</param>
		/// <param name="replayRecordsData">Replay records for verify state</param>
		public txbyx(vwphg<byte> clientHelloRawData, vwphg<byte> replayRecordsData)
		{
			// Only emptiness of the greeting is checked, reported as a null argument; replay
			// records are stored as given, so an empty set is accepted.
			if (clientHelloRawData.kygbp) { throw new ArgumentNullException("clientHelloRawData"); }

			// Both values are set once here; the private setters keep them fixed after
			// construction.
			this.vqogc = clientHelloRawData;
			this.uewol = replayRecordsData;
		}
	}
}
