using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

namespace rumfr
{
	/// <summary>
	/// lqbzf takes a keour and an int; kfiba and iyswq each take a byte span and return an int.
	/// </summary>
	internal interface wflcz : IDisposable
	{
		void lqbzf(keour p0, int p1);

		void slnue();

		int kfiba(gspbg<byte> p0);

		int iyswq(gspbg<byte> p0);
	}
}
