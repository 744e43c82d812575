using System;
using System.Net.Sockets;

namespace Rebex.Net
{
	/// <summary>
	/// 'ClientHello' data.
	/// </summary>
	sealed class ClientHello
	{
		private Bvector clientHelloRawData;
		private Bvector supportedVersionsRawData;

		/// <summary>
		/// Constructor.
		/// </summary>
		public ClientHello(Bvector clientHelloRawData, Bvector supportedVersionsRawData)
		{
			// An empty greeting is rejected here, so ClientHelloRawData is never empty after
			// construction; the supported-versions data is not checked and may be empty.
			if (clientHelloRawData.IsEmpty)
				throw new ArgumentNullException(nameof(clientHelloRawData));
			ClientHelloRawData = clientHelloRawData;
			SupportedVersionsRawData = supportedVersionsRawData;
		}
		/// <summary>
		/// Raw data of a 'ClientHello' handshake.
		/// </summary>
		public Bvector ClientHelloRawData
		{
			get { return clientHelloRawData; }
			private set { clientHelloRawData = value; }
		}
		/// <summary>
		/// Raw data of 'ClientHello.supported_versions' extension.<br/>
		/// Empty vector if ClientHello does not provide this extension.
		/// </summary>
		public Bvector SupportedVersionsRawData
		{
			get { return supportedVersionsRawData; }
			private set { supportedVersionsRawData = value; }
		}
		/// <summary>
		/// Exposes the type code of the supported-versions extension as a Bvector, for matching
		/// against extension types while setting up the secure channel.
		/// </summary>
		public static Bvector SupportedVersionsTlsSslExtensionType
		{
			get { return (Bvector)TlsConsts.SupportedVersionsTlsSslExtensionType; }
		}
		/// <summary>
		/// Exposes the key-share extension type code in the same Bvector form.
		/// </summary>
		public static Bvector KeyShareTlsSslExtensionType
		{
			get { return (Bvector)TlsConsts.KeyShareTlsSslExtensionType; }
		}
	}
}
