/*
 * Holds a client_hello value and a TLS encapsulation-protocols extension value, both kkgsg<byte>
 * and set once by the constructor, and exposes two static protocol values read from okhdp.
 */
using System;
using System.Net.Sockets;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using Rebex;
using Rebex.IO;

namespace zhvsz
{
	/// <summary>
	/// Application-layer (encapsulation) protocol.
	/// </summary>
	internal class ApplicationLayerProtocol
	{
		private kkgsg<byte> clientHelloData, encapsulationProtocolsData;

		public ApplicationLayerProtocol(kkgsg<byte> clientHelloRawData, kkgsg<byte> encapsulationProtocolsRawData)
		{
			// Only the client hello value is checked; the encapsulation-protocols value is stored
			// as given, whatever its ifued state.
			if (clientHelloRawData.ifued)
				throw new ArgumentNullException(nameof(clientHelloRawData));

			ClientHelloRawData = clientHelloRawData;
			EncapsulationProtocolsRawData = encapsulationProtocolsRawData;
		}

		/// <summary>
		/// Client_hello raw data (corresponding to the Record Layer).
		/// </summary>
		public kkgsg<byte> ClientHelloRawData
		{
			get { return clientHelloData; }
			// The setter is private, so only the constructor sets these values.
			private set { clientHelloData = value; }
		}
		/// <summary>
		/// TLS Encapsulation Protocols extension raw data.
		/// </summary>
		public kkgsg<byte> EncapsulationProtocolsRawData
		{
			get { return encapsulationProtocolsData; }
			private set { encapsulationProtocolsData = value; }
		}

		/// <summary>
		/// Each read goes back to okhdp, so this class stores neither value itself.
		/// </summary>
		public static kkgsg<byte> KnownProtocol1 => okhdp.zinyc;
		public static kkgsg<byte> KnownProtocol2 => okhdp.klsxs;
	}
}
