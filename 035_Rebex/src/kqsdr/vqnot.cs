/*
 * Supplies fixed assembly metadata, and passes a TLS server's ClientHello info first to an
 * optional inner subscriber and then, when the owner has handlers, to its ClientHelloReceived
 * event. Results set by event handlers are written back into the same info object.
 */
using System;
using System.Security.Authentication;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace kqsdr
{
	internal static class TlsAssemblyInfo
	{
		public static tflpx GetInfo()
		{
			return new tflpx(
				(jjehd)0x02000000,
				"Tls",
				8865,
				"7.0.8865",
				".NET Standard 2.1",
				(dtftg)1);
		}
	}


	internal class ClientHelloInterceptor : siumc
	{
		private readonly TlsServerSocket socket;
		private readonly IClientHelloEventSource owner;
		private readonly siumc subscriber;


		/// <summary>
		/// Only the subscriber may be null; a null subscriber skips the forwarding step.
		/// </summary>
		public ClientHelloInterceptor(TlsServerSocket socket, IClientHelloEventSource owner, siumc subscriber)
		{
			if (socket == null)
			{
				throw new ArgumentNullException("socket");
			}
			if (owner == null)
			{
				throw new ArgumentNullException("owner");
			}

			this.socket = socket;
			this.owner = owner;
			this.subscriber = subscriber;
		}


		void siumc.qlbth(nsczy info)
		{
			if (info == null)
			{
				throw new ArgumentNullException("info");
			}

			if (subscriber != null)
			{
				subscriber.qlbth(info);
				info.nhydf(info.lpxbm);
			}

			// Event args are built and logging happens only when handlers exist.
			if (owner.HasClientHelloReceivedHandlers)
			{
				try
				{
					owner.Logger.uyttn(LogLevel.Info, "TLS", "Raising ClientHelloReceived event.");
					TlsClientHelloReceivedEventArgs e = new TlsClientHelloReceivedEventArgs(socket, info);
					owner.OnClientHelloReceived(e);
					// Values chosen by handlers are copied back into info, replacing anything the
					// subscriber set earlier.
					info.lpxbm = e.nlbri;
					info.zknml = e.ApplicationProtocol;
					owner.Logger.uyttn(LogLevel.Info, "TLS", "Handler of the ClientHelloReceived event finished.");
				}
				catch (Exception x)
				{
					owner.Logger.uyttn(LogLevel.Error, "TLS", tanuw.wkgzr("ClientHelloReceived event handler throws exception: {0}", x));
					// The handler's exception is logged, then rethrown with its original stack, so
					// it reaches the caller of qlbth.
					throw;
				}
			}
		}
	}


	internal interface IClientHelloEventSource
	{
		bool HasClientHelloReceivedHandlers
		{
			get;
		}
		void OnClientHelloReceived(TlsClientHelloReceivedEventArgs e);
		obtut Logger
		{
			get;
		}
	}
}
