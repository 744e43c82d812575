/*
 * Holds a client hello buffer and a replay records buffer, both fixed at construction because the
 * setters are private. Two static properties expose preset buffers.
 */
using Rebex;
using Rebex.Net;
using System;

namespace trdpj
{
	internal class ClientHelloReplayData
	{
		private qjujs<byte> clientHelloRawData;

		private qjujs<byte> replayRecordsData;

		public qjujs<byte> ClientHelloRawData
		{
			get
			{
				return clientHelloRawData;
			}
			private set
			{
				clientHelloRawData = value;
			}
		}

		public qjujs<byte> ReplayRecordsData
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
		/// Each access reads the cfgyr field again rather than caching it.
		/// </summary>
		public static qjujs<byte> PresetData => cfgyr.ycpeg;

		public static qjujs<byte> AlternatePresetData => cfgyr.bsxwo;

		public ClientHelloReplayData(qjujs<byte> clientHelloRawData, qjujs<byte> replayRecordsData)
		{
			// The client hello buffer is rejected when ubyep is set. The replay records buffer is
			// stored without any check.
			if (clientHelloRawData.ubyep)
			{
				throw new ArgumentNullException(eu.fj(50033));
			}
			ClientHelloRawData = clientHelloRawData;
			ReplayRecordsData = replayRecordsData;
		}
	}
}
