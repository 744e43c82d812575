using Rebex.Security.Cryptography;
using System;

namespace Rebex.Net.Servers.Tls
{
	/// <summary>
	/// Represents a snapshot of a client's TLS handshake state, including the raw Client Hello message and session replay records.
	/// </summary>
	/// <remarks>
	/// This class captures the initial handshake data before the TLS connection is established. Use this information to reproduce a client's key exchange in order to accept a TLS connection on behalf of the client.
	/// </remarks>
	internal class TlsClientHelloState
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="TlsClientHelloState"/>.
		/// </summary>
		/// <param name="clientHelloRawData">
		/// Contains raw data of the client's Hello message, including complete handshake header.
		/// </param>
		/// <param name="replayRecordsData">
		/// Contains archive of TLS records exchanged until the Client Hello message.
		/// </param>
		public TlsClientHelloState(MemoryBlock<byte> clientHelloRawData, MemoryBlock<byte> replayRecordsData)
		{
			// paranoid checks
			if (clientHelloRawData.IsNull)
				throw new ArgumentNullException(nameof(clientHelloRawData));

			// Null was rejected above, so this property always holds a block once construction
			// succeeds.
			ClientHelloRawData = clientHelloRawData;
			// Unlike the Client Hello, the replay records are not checked, so this property may
			// hold a null block and callers must test IsNull before reading it.
			ReplayRecordsData = replayRecordsData;
		}

		/// <summary>
		/// Gets raw data of the client's Hello message, including complete handshake header.
		/// </summary>
		public MemoryBlock<byte> ClientHelloRawData { get; private set; }

		/// <summary>
		/// Gets archive of TLS records exchanged until the Client Hello message.
		/// </summary>
		public MemoryBlock<byte> ReplayRecordsData { get; private set; }

		/// <summary>
		/// Static and independent of any captured handshake; it returns whatever Alert.icmpReject
		/// holds.
		/// </summary>
		public static MemoryBlock<byte> IcmpReject => Alert.icmpReject;

		/// <summary>
		/// Also static, and it forwards Alert.thumbprintReject unchanged.
		/// </summary>
		public static MemoryBlock<byte> ThumbprintJP3 => Alert.thumbprintReject;
	}
}
