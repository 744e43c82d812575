/*
 * Exposes a shared CancellationTokenSource, the System.Net decompression flags, and a hook that
 * takes a string and an Exception.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Runtime.CompilerServices;
using System.Security;
using System.Threading;

namespace rumfr
{
	internal interface jfcwy
	{
		int sfkjh { get; set; }

		/// <summary>
		/// This property is get-only, so callers cancel through this source rather than replace it.
		/// </summary>
		CancellationTokenSource hykhu { get; }

		string? tuzgx { get; set; }

		DecompressionMethods ityvn { get; set; }

		bmytl enqju { get; }

		void kihbi();

		void lpxgq(bool p0);

		void zfcna(string p0, Exception p1);
	}
}
