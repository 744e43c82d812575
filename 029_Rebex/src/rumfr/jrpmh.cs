/*
 * A disposable and async-disposable connection contract that wraps a Socket and carries TLS
 * parameters and a connection end. It repeats every mzari member and many wqbfj members with
 * identical signatures, without inheriting them. One class can therefore meet all three contracts
 * with a single member each. Synchronous transfers come in two families of five overloads.
 * Asynchronous ones follow the Begin/End pattern, where the IAsyncResult from one call is passed
 * to its finishing call.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Security;

namespace rumfr
{
	internal interface jrpmh : sekwv, IDisposable, IAsyncDisposable
	{
		Socket zapxa { get; }

		int jpfwu { get; set; }

		int yrsut { get; set; }

		int yjykb { get; set; }

		EndPoint czfrn { get; }

		EndPoint qpagm { get; }

		jlhbr nijgw { get; }

		bool akmxd { get; }

		int kcbgi { get; }

		string sczwy { get; }

		ldxnr eeavr { get; }

		vudqe zcjxq { get; }

		byte[] hkcno();

		string njbbi { get; }

		xfjia<urydb> yztuv();

		bbqmh? xglyw { get; }

		bbqmh? idcve { get; }

		bool evzyk { get; }

		Rebex.Net.TlsConnectionEnd vrntd { get; }

		hyedp voubq { get; }

		Rebex.Net.TlsParameters yhmyw { get; set; }

		tolan kgpps { get; set; }

		fothe effsy();

		bool coxqd(int p0, kqcnb p1);

		/// <summary>
		/// ztaoj through luthl and qiqwo through tvgre take the same five argument shapes in order:
		/// a whole array, an array with flags, an array with an int and flags, an array with two
		/// ints, and an ArraySegment.
		/// </summary>
		int ztaoj(byte[] p0);

		int mcpsj(byte[] p0, SocketFlags p1);

		int xwmev(byte[] p0, int p1, SocketFlags p2);

		int gfjho(byte[] p0, int p1, int p2);

		int luthl(ArraySegment<byte> p0);

		int qiqwo(byte[] p0);

		int meune(byte[] p0, SocketFlags p1);

		int vahgi(byte[] p0, int p1, SocketFlags p2);

		int yqlhv(byte[] p0, int p1, int p2);

		int tvgre(ArraySegment<byte> p0);

		void urynj();

		void xhlma();

		void pmssl();

		void foyui(EndPoint p0);

		void ubags(string p0, int p1);

		IAsyncResult rxdrx(EndPoint p0, AsyncCallback? p1, object? p2);

		IAsyncResult kjeyi(string p0, int p1, AsyncCallback? p2, object? p3);

		void cnjuo(IAsyncResult p0);

		int plgai(byte[] p0, int p1, int p2, SocketFlags p3);

		/// <summary>
		/// vpqck and aprzb each start an operation on a buffer range. They return the IAsyncResult
		/// that ydlvs or ziqga then takes to obtain the int result.
		/// </summary>
		IAsyncResult vpqck(
			byte[] p0,
			int p1,
			int p2,
			SocketFlags p3,
			AsyncCallback? p4,
			object? p5);

		int ydlvs(IAsyncResult p0);

		int pfqnk(byte[] p0, int p1, int p2, SocketFlags p3);

		IAsyncResult aprzb(
			byte[] p0,
			int p1,
			int p2,
			SocketFlags p3,
			AsyncCallback? p4,
			object? p5);

		int ziqga(IAsyncResult p0);

		IAsyncResult pbamk(AsyncCallback? p0, object? p1);

		void jfgoi(IAsyncResult p0);

		void bgaln(SocketShutdown p0);

		void efqus();

		string? bslga { get; set; }

	}
}
