/*
 * Provides a single placeholder object for the pfjpa contract that refuses every use. Each
 * property getter, each setter and both methods throw an InvalidOperationException saying that an
 * ITlsConnectionInfo implementation must be registered in the TLS connection scoped services. Code
 * that expects connection info but gets this object fails at the first access instead of working
 * with default values. The constructor is private, so jmtsd is the only instance there can be.
 */
using global::System;
using global::System.Buffers;
using global::System.Collections.Generic;
using global::System.Diagnostics;
using global::System.Linq;
using global::System.Net;
using global::System.Net.Sockets;
using global::System.Reflection;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.ExceptionServices;
using global::System.Runtime.InteropServices;
using global::System.Security.Cryptography;
using global::System.Threading;
using global::Rebex.Buffers;
using global::Rebex.IO;
using global::Rebex.Logging;
using global::Rebex.Net;
using global::Rebex.Security.Cryptography;
using Rebex;
using Rebex.Net.Tls13;
using Rebex.Security.Certificates;
#pragma warning disable CS0162, CS0169, CS0219
#nullable disable

namespace przdo
{
	internal class eyjtm : pfjpa
	{
		private const string MissingServiceMessage = "You should register ITlsConnectionInfo implementation in the TLS connection scoped services.";

		/// <summary>
		/// The only instance, since the constructor is private; every member of it throws.
		/// </summary>
		public static readonly eyjtm jmtsd = new eyjtm();

		public krgyz<mwcgz> gzsva
		{
			get
			{
				throw CreateException();
			}
			set
			{
				throw CreateException();
			}
		}

		public krgyz<thhxc> hylju
		{
			get
			{
				throw CreateException();
			}
			set
			{
				throw CreateException();
			}
		}

		/// <summary>
		/// aixnn has only a getter, so only reading it throws.
		/// </summary>
		public dgwnx<lzaya> aixnn
		{
			get
			{
				throw CreateException();
			}
		}

		public lzaya gtqkx
		{
			get
			{
				throw CreateException();
			}
			set
			{
				throw CreateException();
			}
		}

		public bool uizld
		{
			get
			{
				throw CreateException();
			}
		}

		public string jomao
		{
			get
			{
				throw CreateException();
			}
			set
			{
				throw CreateException();
			}
		}

		public grzng<byte> vrmip
		{
			get
			{
				throw CreateException();
			}
			set
			{
				throw CreateException();
			}
		}

		public int exoeg
		{
			get
			{
				throw CreateException();
			}
			set
			{
				throw CreateException();
			}
		}

		public int? eteeh
		{
			get
			{
				throw CreateException();
			}
			set
			{
				throw CreateException();
			}
		}

		private eyjtm()
		{
		}

		public bool ncwsh()
		{
			throw CreateException();
		}

		public bool eukrf()
		{
			throw CreateException();
		}

		/// <summary>
		/// Builds a new exception on each call, so every failing access throws its own exception
		/// object with the same message.
		/// </summary>
		private static InvalidOperationException CreateException()
		{
			return new InvalidOperationException("You should register ITlsConnectionInfo implementation in the TLS connection scoped services.");
		}
	}
}
