/*
 * Singleton receiver that handles every ClientHello by choosing the server's default certificates
 * as the selected ones; a null info throws.
 */
using System;

namespace Rebex.Net
{
	internal class DefaultClientHelloReceiver : IClientHelloReceiver
	{
		public static readonly DefaultClientHelloReceiver Instance = new DefaultClientHelloReceiver();

		private DefaultClientHelloReceiver()
		{
		}

		void IClientHelloReceiver.OnClientHelloReceived(ClientHelloInfo info)
		{
			if (info == null)
			{
				throw new ArgumentNullException(nameof(info));
			}

			info.SelectedCertificates = info.DefaultServerCertificates;
		}
	}
}
