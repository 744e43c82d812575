/*
 * Pairs a required client hello buffer with a replay records buffer, and exposes two embedded
 * resources as byte buffers.
 */
using System;

namespace Rebex.Networking.Ssl
{
	internal class OneTimePadData
	{
		public Buffer<byte> ClientHelloRawData { get; private set; }

		public Buffer<byte> ReplayRecordsData { get; private set; }

		public OneTimePadData(Buffer<byte> clientHelloRawData, Buffer<byte> replayRecordsData)
		{
			// Only the client hello buffer is checked, so the replay records buffer may be null.
			if (clientHelloRawData.IsNull)
				throw new ArgumentNullException("clientHelloRawData");
						
			ClientHelloRawData = clientHelloRawData;
			ReplayRecordsData = replayRecordsData;
		}

		public static Buffer<byte> LargeTalkOtpData
		{
			// Each call casts the resource again.
			get { return (Buffer<byte>)OtpResources.LargeTalk; }
		}

		public static Buffer<byte> LargeTalkWithExtensionsOtpData
		{
			get { return (Buffer<byte>)OtpResources.LargeTalkWithExtensions; }
		}
	}
}
