/*
 * Pairs a required client hello byte segment with a replay records segment, and exposes two fixed
 * segments read from the transport class.
 */
using System;

namespace Rebex.Net
{
	#pragma warning disable 1591
	internal class SSHFirstUnecryptedBlock
	{
		public ArraySegment<byte> ClientHelloRawData { get; private set; }

		public ArraySegment<byte> ReplayRecordsData { get; private set; }

		public SSHFirstUnecryptedBlock(ArraySegment<byte> clientHelloRawData, ArraySegment<byte> replayRecordsData)
		{
			// A default segment has a null array. Only the client hello is checked, so the replay
			// data may be left default.
			if (clientHelloRawData.Array == null)
				throw new ArgumentNullException("clientHelloRawData");

			ClientHelloRawData = clientHelloRawData;
			ReplayRecordsData = replayRecordsData;
		}

		public static ArraySegment<byte> Openssh_v7_3p1
		{
			get { return SSHTransport.Openssh_v7_3p1; }
		}

		public static ArraySegment<byte> Openssh_v6_7p1
		{
			get { return SSHTransport.Openssh_v6_7p1; }
		}
	}
	#pragma warning restore
}
