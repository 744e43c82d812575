/*
 * Supplies a pxbco provider that does not read any socket. Its jdkju returns the prebuilt task
 * rlpyr.pgzja, and eyheb reports the fixed name "ZeroDataAvailableProvider". lrvou uses the shared
 * instance qeedr as the default for both its providers and as the last fallback when it cannot
 * build a socket-backed provider.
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
#pragma warning disable SYSLIB0057
#nullable disable

namespace przdo
{
	internal class hmfon : pxbco
	{
		private const string ProviderName = "ZeroDataAvailableProvider";

		/// <summary>
		/// Shared instance used throughout lrvou; the class holds no state, so one instance can
		/// serve every caller.
		/// </summary>
		public static hmfon qeedr { get; } = new hmfon();


		/// <summary>
		/// Returns the same prebuilt task on every call and does no work per call.
		/// </summary>
		public Task<int> jdkju()
		{
			return rlpyr.pgzja;
		}

		public string eyheb
		{
			get
			{
				return "ZeroDataAvailableProvider";
			}
		}
	}
}
