using System;
using Rebex;

namespace Rebex.Net
{
	/// <summary>
	/// Provides data from the TLS Client Hello and Server Hello messages.
	/// </summary>
	internal class ClientHello
	{
		/// <summary>
		/// Creates a <see cref="ClientHello" /> instance.
		/// </summary>
		/// <param name="clientHelloRawData">Raw data from TLS Client Hello.</param>
		/// <param name="serverHelloRawData">Raw data from TLS Server Hello.</param>
		public ClientHello(ArrayView<byte> clientHelloRawData, ArrayView<byte> serverHelloRawData)
		{
			// Only the client data is required; a server reply that has not arrived is passed as
			// the NotAvailable marker rather than rejected here.
			if (clientHelloRawData.IsNull)
				throw new ArgumentNullException(nameof(clientHelloRawData));

			this.ClientHelloRawData = clientHelloRawData;
			this.ServerHelloRawData = serverHelloRawData;
		}

		/// <summary>
		/// Gets raw data from TLS Client Hello.
		/// </summary>
		public ArrayView<byte> ClientHelloRawData
		{
			get;
			private set;
		}

		/// <summary>
		/// Gets raw data from TLS Server Hello.
		/// </summary>
		public ArrayView<byte> ServerHelloRawData
		{
			get;
			private set;
		}

		/// <summary>
		/// Marker for client data that is unknown; it is converted from HelloDataMarkers on each
		/// read.
		/// </summary>
		public static ArrayView<byte> Unspecified
		{
			get { return (ArrayView<byte>)HelloDataMarkers.Unspecified; }
		}

		/// <summary>
		/// Marker for a server reply that has not arrived yet, distinct from Unspecified.
		/// </summary>
		public static ArrayView<byte> NotAvailable
		{
			get { return (ArrayView<byte>)HelloDataMarkers.NotAvailable; }
		}
	}
}
