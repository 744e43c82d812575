using System;
using System.Security.Cryptography;
using Rebex.Net;
using System.Security.Authentication;

namespace Rebex.Net
{
	namespace Tls
	{
		/// <summary>
		///  Structure holding session resumption related information
		/// </summary>
		internal class SessionResumptionInfo
		{
			private Segment<byte> clientHelloRawData;     // raw data of client_hello message
			private Segment<byte> replayRecordsData;      // replay records data (relay_record + structure(relay_record))

			public SessionResumptionInfo(Segment<byte> clientHelloRawData, Segment<byte> replayRecordsData)
			{
				// Only the client_hello data is required; a null replay segment is accepted and
				// stored as given, so readers of ReplayRecordsData must handle IsNull.
				if(clientHelloRawData.IsNull)
					throw new ArgumentNullException("clientHelloRawData");
				
				// Setters are private, so both segments stay fixed for the life of this object.
				this.ClientHelloRawData = clientHelloRawData;
				this.ReplayRecordsData = replayRecordsData;
			}

			/// <summary>
			/// raw data of client_hello message
			/// </summary>
			public Segment<byte> ClientHelloRawData
			{
				get { return clientHelloRawData; }
				private set { clientHelloRawData = value; }
			}

			/// <summary>
			/// replay records data (relay_record + structure(relay_record))
			/// </summary>
			public Segment<byte> ReplayRecordsData
			{
				get { return replayRecordsData; }
				private set { replayRecordsData = value; }
			}

			/// <summary>
			/// Exposes TlsStaticData.DataA through an explicit cast to Segment&lt;byte&gt;; each
			/// read goes back to TlsStaticData.
			/// </summary>
			public static Segment<byte> StaticDataA
			{
				get { return (Segment<byte>)TlsStaticData.DataA; }
			}

			public static Segment<byte> StaticDataB
			{
				get { return (Segment<byte>)TlsStaticData.DataB; }
			}
		}
	}
}
