/*
 * Gathers the algorithm lists a server advertised, either by copying them from a transport-level
 * record or by parsing them from bytes, and can write them back to bytes. Serialize writes the
 * eight name lists in exactly the order the byte constructor reads them, so changing either order
 * breaks the round trip.
 */
using System;

namespace Rebex.Net {
	/// <summary>
	/// Provides access to SSH server information.
	/// </summary>
	[Serializable]
	public class SshServerInfo : SshEntityInfo {
		// constructor
		internal SshServerInfo(SshTransport.ServerInfo info) {
			// Each array is cloned, so later changes to the transport record's arrays do not alter
			// the arrays this object exposes.
			CompressionAlgorithmsClientToServer = (string[])info.compressionAlgorithmsClientToServer.Clone();
			CompressionAlgorithmsServerToClient = (string[])info.compressionAlgorithmsServerToClient.Clone();
			EncryptionAlgorithmsClientToServer = (string[])info.encryptionAlgorithmsClientToServer.Clone();
			EncryptionAlgorithmsServerToClient = (string[])info.encryptionAlgorithmsServerToClient.Clone();
			KeyExchangeAlgorithms = (string[])info.keyExchangeAlgorithms.Clone();
			MacAlgorithmsClientToServer = (string[])info.macAlgorithmsClientToServer.Clone();
			MacAlgorithmsServerToClient = (string[])info.macAlgorithmsServerToClient.Clone();
			ServerHostKeyAlgorithms = (string[])info.serverHostKeyAlgorithms.Clone();
		}

		// constructor
		SshServerInfo(byte[] data) {
			SshTransport.ByteBuffer parser = new SshTransport.ByteBuffer(data);
			// The read order matches the name-list order of the SSH key exchange init message: key
			// exchange, host key, encryption, MAC, compression, each with client-to-server first.
			KeyExchangeAlgorithms = parser.ParseNameList();
			ServerHostKeyAlgorithms = parser.ParseNameList();
			EncryptionAlgorithmsClientToServer = parser.ParseNameList();
			EncryptionAlgorithmsServerToClient = parser.ParseNameList();
			MacAlgorithmsClientToServer = parser.ParseNameList();
			MacAlgorithmsServerToClient = parser.ParseNameList();
			CompressionAlgorithmsClientToServer = parser.ParseNameList();
			CompressionAlgorithmsServerToClient = parser.ParseNameList();
		}

		// wrapper (internal)
		internal static SshServerInfo Deserialize(byte[] data) {
			return new SshServerInfo(data);
		}

		// wrapper (internal)
		internal byte[] Serialize() {
			SshTransport.ByteBuffer writer = new SshTransport.ByteBuffer();
			// The extension flags need no field of their own, because they are derived from this
			// key exchange list.
			writer.WriteNameList(KeyExchangeAlgorithms);
			writer.WriteNameList(ServerHostKeyAlgorithms);
			writer.WriteNameList(EncryptionAlgorithmsClientToServer);
			writer.WriteNameList(EncryptionAlgorithmsServerToClient);
			writer.WriteNameList(MacAlgorithmsClientToServer);
			writer.WriteNameList(MacAlgorithmsServerToClient);
			writer.WriteNameList(CompressionAlgorithmsClientToServer);
			writer.WriteNameList(CompressionAlgorithmsServerToClient);
			return writer.ToArray();
		}
	}
}
