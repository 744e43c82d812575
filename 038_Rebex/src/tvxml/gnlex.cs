/*
 * Disposable reader contract: pgqpk and a settable uptgn sit beside methods returning single
 * bytes, byte arrays, signed and unsigned integers of several widths, booleans, strings and
 * mepqk<byte> segments.
 */
namespace tvxml
{
	using System;
		
	internal interface gnlex : IDisposable
	{
		int pgqpk { get; }
		int uptgn { get; set; }
		void rnsfv(int size);
		byte dcvlr();
		void toakw(byte[] bcibw, int index, int count);
		byte[] hnrid(int count);
		mepqk<byte> ykkqi(int count);
		byte[] sxbdl();
		bool addyr();
		long eijtk();
		ulong qurak();
		int wjrrb();
		uint xldek();
		short ilsyj();
		ushort eewur();
		byte[] tqttg();
		string wnzxv();
		string yhull();
		string[] biekp();
		byte[] hhmck();
		string kqwjn();
		mepqk<byte> ltdpu();
		mepqk<byte> dtrlr();
		mepqk<byte> ptpgi(mepqk<byte> dest);
	}
}
