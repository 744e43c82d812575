using System;

namespace Rebex
{
	/// <summary>
	/// Holds raw client hello data together with the records to be replayed after it.
	/// </summary>
	internal class TlsReplayData
	{
		private Memory<byte> clientHelloRawData;
		private Memory<byte> replayRecordsData;

		/// <summary>
		/// Constructs an instance of the <see cref="TlsReplayData"/> class.
		/// </summary>
		/// <param name="clientHelloRawData">The raw client hello data.</param>
		/// <param name="replayRecordsData">The records data to be replayed.</param>
		/// <exception cref="ArgumentNullException"/>
		public TlsReplayData(Memory<byte> clientHelloRawData, Memory<byte> replayRecordsData)
		{
			// Only emptiness is checked; Memory<byte> is a struct and cannot be null, so
			// ArgumentNullException here stands for "no client hello bytes" rather than a null
			// reference.
			if (clientHelloRawData.IsEmpty)
			{
				throw new ArgumentNullException(nameof(clientHelloRawData));
			}

			this.ClientHelloRawData = clientHelloRawData;
			// An empty replay records buffer is accepted, so a session may consist of the client
			// hello alone.
			this.ReplayRecordsData = replayRecordsData;
		}

		/// <summary>
		/// The raw client hello data.
		/// </summary>
		public Memory<byte> ClientHelloRawData
		{
			get { return this.clientHelloRawData; }
			private set { this.clientHelloRawData = value; }
		}

		/// <summary>
		/// The records data to be replayed.
		/// </summary>
		public Memory<byte> ReplayRecordsData
		{
			get { return this.replayRecordsData; }
			private set { this.replayRecordsData = value; }
		}

		/// <summary>
		/// The built-in sample client hello data.
		/// </summary>
		public static Memory<byte> DefaultClientHelloRawData
		{
			// The cast builds a Memory<byte> over the resource array without copying, so writes
			// through it change the shared sample data.
			get { return (Memory<byte>)TlsReplayResources.ClientHello; }
		}

		/// <summary>
		/// The built-in sample records data.
		/// </summary>
		public static Memory<byte> DefaultReplayRecordsData
		{
			get { return (Memory<byte>)TlsReplayResources.ReplayRecords; }
		}
	}
}
