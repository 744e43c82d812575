using System;

namespace babrp // coverage: exclude file
{
	/// <summary>
	/// This class represents the information from the Client Hello message.
	/// Properties correspond to the way fields are represented in the actual protocol.
	/// </summary>
	internal class ClientHelloInfo
	{
		#region Fields

		/// <summary>
		/// Both fields are set once in the constructor; the private setters keep them fixed
		/// afterwards.
		/// </summary>
		private vhqxf<byte> rawData;
		private vhqxf<byte> replayRecordsData;
		#endregion

		#region Properties

		/// <summary>
		/// TLS client hello raw data
		/// </summary>
		public vhqxf<byte> RawData
		{
			get
			{
				return rawData;
			}

			private set
			{
				rawData = value;
			}
		}

		/// <summary>
		/// Holds TLS replay records data
		/// </summary>
		public vhqxf<byte> ReplayRecordsData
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

		/// <summary>
		/// Gets the first predefined Client Hello.
		/// </summary>
		public static vhqxf<byte> PredefinedClientHello1 { get => xslma.utqpy; }

		/// <summary>
		/// Gets the second predefined Client Hello.
		/// </summary>
		public static vhqxf<byte> PredefinedClientHello2 { get => xslma.kzorg; }

		#endregion

		#region Methods

		/// <summary>
		/// Initializes a new instance of the <see cref="ClientHelloInfo"/> class.
		/// </summary>
		/// <param name="clientHelloRawData">Client hello raw data</param>
		/// <param name="replayRecordsData">Replay records data</param>
		public ClientHelloInfo(vhqxf<byte> clientHelloRawData, vhqxf<byte> replayRecordsData)
		{
			// Only the Client Hello data is checked here: an instance is never created without it,
			// so RawData can be read without a null check. Replay records data is stored as given
			// and may be absent.
			if (clientHelloRawData.laops)
			{
				throw new ArgumentNullException(eu.fj(54417));
			}

			RawData = clientHelloRawData;
			ReplayRecordsData = replayRecordsData;
		}
		#endregion
	}
}
