/*
 * A disposable contract whose lbgqj takes a byte span and whose yixeu takes nothing; both return
 * bool.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Security;

namespace rumfr
{
	internal interface oktgo : IDisposable
	{
		bool lbgqj(gspbg<byte> p0);

		bool yixeu();
	}
}
