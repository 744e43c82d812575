/*
 * Holds the raw ClientHello and ClientFinished handshake bytes as a pair, and exposes static
 * defaults for each taken from fields of guuzs.
 */
using Rebex.Net;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace siisi
{
	internal class TlsClientHandshakeData
	{
		public bwyjc<byte> ClientHello { get; private set; }

		public bwyjc<byte> ClientFinished { get; private set; }

		public TlsClientHandshakeData(bwyjc<byte> clientHelloRawData, bwyjc<byte> clientFinishedRawData)
		{
			// Only the hello data is checked when xrnes is set; clientFinishedRawData is stored
			// without any check.
			if (clientHelloRawData.xrnes)
			{
				throw new ArgumentNullException("clientHelloRawData");
			}
			this.ClientHello = clientHelloRawData;
			this.ClientFinished = clientFinishedRawData;
		}

		public static bwyjc<byte> DefaultClientHello
		{
			get
			{
				// The cast runs on every read of this property.
				return (bwyjc<byte>)guuzs.kihzv;
			}
		}

		public static bwyjc<byte> DefaultClientFinished
		{
			get
			{
				return (bwyjc<byte>)guuzs.jmfpa;
			}
		}
	}
}
