using System;

namespace Rebex
{
	/// <summary>
	/// Class representing TLS connection replay logon specification.
	/// </summary>
	internal class ReplayLogon
	{
		/// <summary>
		/// These are views over the caller's buffers, not copies, so later changes to those buffers
		/// show through the properties.
		/// </summary>
		private ReadOnlyMemory<byte> _clientHelloRawData;
		private ReadOnlyMemory<byte> _replayRecordsData;

		/// <summary>
		/// Initializes new instance of <see cref="ReplayLogon"/> class.
		/// </summary>
		/// <param name="clientHelloRawData">Client hello TLS message content.</param>
		/// <param name="replayRecordsData">Remaining TLS messages content (TLS Records).</param> 
		public ReplayLogon(ReadOnlyMemory<byte> clientHelloRawData, ReadOnlyMemory<byte> replayRecordsData)
		{
			// ReadOnlyMemory is a struct and cannot be null, so an empty or default value counts
			// as a missing handshake and raises ArgumentNullException.
			if (clientHelloRawData.IsEmpty)
			{
				throw new ArgumentNullException(nameof(clientHelloRawData));
			}

			ClientHelloData = clientHelloRawData;
			// Replay records are not checked, so empty data is accepted.
			ReplayData = replayRecordsData;
		}


		/// <summary>
		/// Gets Client hello TLS message content.
		/// </summary>
		public ReadOnlyMemory<byte> ClientHelloData
		{
			get => _clientHelloRawData;

			private set => _clientHelloRawData = value;
		}

		/// <summary>
		/// Gets remaining TLS messages content (TLS Records)
		/// </summary>
		public ReadOnlyMemory<byte> ReplayData
		{
			get => _replayRecordsData;

			private set => _replayRecordsData = value;
		}

		/// <summary>
		/// Gets default Client hello TLS message content.
		/// </summary>
		public static ReadOnlyMemory<byte> DefaultClientHelloData
		{
			get => ReplayLogonSamples.ClientHello;
		}

		/// <summary>
		/// Gets default remaining TLS messages content (TLS Records).
		/// </summary>
		public static ReadOnlyMemory<byte> DefaultReplayData
		{
			get => ReplayLogonSamples.ReplayRecords;
		}
	}
}
