/*
 * Picks and composes pxbco providers whose jdkju yields a Task<int> count read from a socket.
 * ExtSocketProvider reads abdis.zossp and NetSocketProvider reads Socket.Available, in each case
 * at the moment jdkju is called. The static factories usjxn, gllbr and nxwhx wrap one chosen
 * provider in an lrvou and pass it through the replaceable gwkxy hook before returning it. An
 * lrvou's own jdkju asks its primary provider, then its fallback, and then hmfon.qeedr, so a null
 * in either slot still gives an answer.
 */
using global::System;
using global::System.Buffers;
using global::System.Collections;
using global::System.Collections.Generic;
using global::System.Diagnostics;
using global::System.Globalization;
using global::System.Linq;
using global::System.Net;
using global::System.Net.NetworkInformation;
using global::System.Net.Sockets;
using global::System.Reflection;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.ExceptionServices;
using global::System.Runtime.InteropServices;
using global::System.Security;
using global::System.Security.Cryptography;
using global::System.Security.Cryptography.X509Certificates;
using global::System.Text;
using global::System.Text.RegularExpressions;
using global::System.Threading;
using global::System.Threading.Tasks;
using global::Rebex.Buffers;
using global::Rebex.Dns;
using global::Rebex.IO;
using global::Rebex.Licensing;
using global::Rebex.Logging;
using global::Rebex.Net;
using global::Rebex.Security.Cryptography;
using Rebex;
using Rebex.Net.Tls13;
using Rebex.Security.Certificates;
#pragma warning disable CS0162, CS0219
#nullable disable

namespace przdo
{
	internal class lrvou : pxbco
	{
		/// <summary>
		/// Adapts an abdis channel; jdkju wraps the value of zossp at call time in a task created
		/// by bakru.gsndt.
		/// </summary>
		private class ExtSocketProvider : pxbco
		{
			private const string ProviderName = "SocketExtAvailableProvider";
			private readonly abdis socket;

			public ExtSocketProvider(abdis socket)
			{
				if (socket == null)
				{
					throw new ArgumentNullException(typeof(ExtSocketProvider).Namespace + ".wxndk");
				}
				this.socket = socket;
			}

			public Task<int> jdkju()
			{
				return bakru.gsndt<int>(socket.zossp);
			}

			public string eyheb
			{
				get
				{
					return "SocketExtAvailableProvider";
				}
			}

			public static pxbco Create(abdis socket)
			{
				return new ExtSocketProvider(socket);
			}
		}

		/// <summary>
		/// Adapts a System.Net.Sockets.Socket; jdkju reads Socket.Available when called, not when
		/// the provider is built.
		/// </summary>
		private class NetSocketProvider : pxbco
		{
			private const string ProviderName = "NetSocketAvailableProvider";
			private readonly Socket socket;

			public NetSocketProvider(Socket socket)
			{
				if (socket == null)
				{
					throw new ArgumentNullException(typeof(NetSocketProvider).Namespace + ".wxndk");
				}
				this.socket = socket;
			}

			public Task<int> jdkju()
			{
				return bakru.gsndt<int>(socket.Available);
			}

			public string eyheb
			{
				get
				{
					return "NetSocketAvailableProvider";
				}
			}

			public static pxbco Create(Socket socket)
			{
				return new NetSocketProvider(socket);
			}
		}

		private pxbco primaryProvider;

		private pxbco fallbackProvider;

		/// <summary>
		/// Passed with both providers to roihn.ozcij to build the name that eyheb reports.
		/// </summary>
		private readonly string nameFormat = "SocketExtAvailableProvider";

		/// <summary>
		/// The hook every factory result passes through; by default it returns the same lrvou
		/// unchanged.
		/// </summary>
		private static Func<lrvou, lrvou> wrapper = (lrvou provider) => provider;

		public static Func<lrvou, lrvou> gwkxy
		{
			get
			{
				return wrapper;
			}
			set
			{
				// Assigning null puts back the pass-through hook, so the factories never call a
				// null delegate.
				wrapper = value ?? ((Func<lrvou, lrvou>)((lrvou provider) => provider));
			}
		}

		public virtual pxbco wrlvj
		{
			get
			{
				return primaryProvider;
			}
			set
			{
				primaryProvider = value;
			}
		}

		public virtual pxbco lwcwa
		{
			get
			{
				return fallbackProvider;
			}
			set
			{
				fallbackProvider = value;
			}
		}

		/// <summary>
		/// With no argument, both slots hold hmfon.qeedr.
		/// </summary>
		public lrvou()
		{
			primaryProvider = hmfon.qeedr;
			fallbackProvider = hmfon.qeedr;
		}

		public lrvou(pxbco provider)
		{
			if (provider == null)
			{
				throw new ArgumentNullException(typeof(lrvou).Namespace + ".gwafx");
			}
			// Both slots get the same provider, so the fallback differs from the primary only
			// after lwcwa is set to something else.
			primaryProvider = (fallbackProvider = provider);
		}

		public virtual Task<int> jdkju()
		{
			// Walks the null chain: if wrlvj is set to null, lwcwa answers; if both are null,
			// hmfon.qeedr answers. Both properties are virtual, so a subclass can change which
			// providers take part.
			return (wrlvj ?? lwcwa ?? hmfon.qeedr).jdkju();
		}

		public string eyheb
		{
			get
			{
				return roihn.ozcij(nameFormat, wrlvj, lwcwa);
			}
		}

		public static lrvou usjxn(eqafg source)
		{
			if (source == null)
			{
				throw new ArgumentNullException(typeof(lrvou).Namespace + ".rutxh");
			}
			pxbco provider = CreateProvider(source);
			// The gwkxy hook may decorate the new instance or return a different one.
			return gwkxy(new lrvou(provider));
		}

		public static lrvou gllbr(lhgvg channel)
		{
			if (channel == null)
			{
				throw new ArgumentNullException(typeof(lrvou).Namespace + ".agtee");
			}
			// abdis is tested before nbafo, so a channel that is both uses its own zossp directly.
			if (channel is abdis socketExt)
			{
				return gwkxy(new lrvou(ExtSocketProvider.Create(socketExt)));
			}
			if (channel is nbafo composite)
			{
				pxbco provider = CreateChannelProvider(composite);
				return gwkxy(new lrvou(provider));
			}
			// Any other channel type gets a provider that does not read any socket.
			return gwkxy(new lrvou(hmfon.qeedr));
		}

		/// <summary>
		/// A null provider makes the constructor throw ArgumentNullException.
		/// </summary>
		public static lrvou nxwhx(pxbco provider)
		{
			return gwkxy(new lrvou(provider));
		}

		private static pxbco CreateProvider(eqafg source)
		{
			// A source that is already a provider is used as it is.
			if (source is pxbco provider)
			{
				return provider;
			}
			if (source is nbafo composite)
			{
				return CreateChannelProvider(composite);
			}
			return hmfon.qeedr;
		}

		private static pxbco CreateChannelProvider(nbafo channel)
		{
			// Takes channel.dlcqj, keeps it only when it is an abdis, and wraps it in
			// ExtSocketProvider.
			krgyz<pxbco> provider = rwzdf.tmeyh<abdis, pxbco>(rwzdf.tmeyh<lhgvg, abdis>(channel.dlcqj, (lhgvg inner) => inner as abdis), ExtSocketProvider.Create);
			// When dlcqj gave no provider, tries channel.teunl as a plain Socket.
			provider = provider.flrzq(() => rwzdf.tmeyh<Socket, pxbco>(channel.teunl, NetSocketProvider.Create));
			// When neither attempt gave a provider, falls back to hmfon.qeedr, so the result is
			// never empty.
			return provider.rfneu(() => hmfon.qeedr);
		}
	}
}
