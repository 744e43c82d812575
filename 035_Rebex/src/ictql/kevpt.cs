/*
 * Contract the ClientHello callback needs from its owner: an enable flag, the event raiser and a
 * logger.
 */
using System.Security.Cryptography.X509Certificates;
using Rebex.Net;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;

namespace ictql
{
	internal interface kevpt
	{
		bool fipbs{get;}
		void fbtzi(TlsClientHelloReceivedEventArgs e);
		kiqoy tckcd{get;}

	}
}
