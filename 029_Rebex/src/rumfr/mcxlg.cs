/*
 * Extends zguir with a nullable string, a DateTime, two longs and a zroni, all read-only.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;

namespace rumfr
{
	internal interface mcxlg : zguir
	{
		string? fsmmd { get; }

		DateTime rpxtl { get; }

		long oerkm { get; }

		long wixvj { get; }

		zroni ukkun { get; }

	}
}
