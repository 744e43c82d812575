/*
 * Declares public contracts for a settings object and a socket-like connection, plus a three-value
 * enum. wihoj is a set of read-write options that implementations must also be able to clone.
 * wqbfj extends mzari with asynchronous calls in the .NET Begin/End shape. Each method taking an
 * AsyncCallback and a state object returns an IAsyncResult. The methods taking an IAsyncResult
 * finish such an operation and return its outcome.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Security;

using Rebex.IO;

namespace rumfr
{
	/// <summary>
	/// Clone comes from ICloneable and returns object, so callers must cast the copy back to wihoj.
	/// </summary>
	public interface wihoj : ICloneable
	{
		bool vvcmm { get; set; }

		hgerx ehnse { get; set; }

		jdcwo yaosk { get; set; }

		lvqrm uncwn { get; set; }

		hghro mtoss { get; set; }

		bool zqbtu { get; set; }

		bool abwon { get; set; }

		bool glzlr { get; set; }

		bool eofkw { get; set; }

		bool uoxdl { get; set; }

		bool osent { get; set; }

		ChecksumAlgorithm pdcpt { get; set; }
	}

	/// <summary>
	/// These attributes hide the interface from IntelliSense and property designers; they do not
	/// limit who can use it.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Browsable(false)]
	public interface wqbfj : mzari
	{
		cnagu uymru { get; }

		jlhbr nijgw { get; }

		int kcbgi { get; }

		fothe effsy();

		IAsyncResult rxdrx(EndPoint p0, AsyncCallback? p1, object? p2);

		IAsyncResult kjeyi(string p0, int p1, AsyncCallback? p2, object? p3);

		void cnjuo(IAsyncResult p0);

		EndPoint jyoci(mzari p0);

		mzari hxkwv();

		IAsyncResult vpqck(
			byte[] p0,
			int p1,
			int p2,
			SocketFlags p3,
			AsyncCallback? p4,
			object? p5);

		int ydlvs(IAsyncResult p0);

		IAsyncResult aprzb(
			byte[] p0,
			int p1,
			int p2,
			SocketFlags p3,
			AsyncCallback? p4,
			object? p5);

		int ziqga(IAsyncResult p0);

		IAsyncResult wmeof(
			mzari p0,
			AsyncCallback? p1,
			object? p2);

		EndPoint rpbxz(IAsyncResult p0);

		IAsyncResult jmply(AsyncCallback? p0, object? p1);

		mzari cnqvv(IAsyncResult p0);
	}

	public enum wzzkq : int
	{
		guxre = 0, oaegk = 1, lqgxh = 2
	}
}
