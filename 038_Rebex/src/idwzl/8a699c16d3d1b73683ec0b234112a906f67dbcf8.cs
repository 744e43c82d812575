/*
 * apdrh is a disposable source of typed values: a byte, a bool, signed and unsigned 16-, 32- and
 * 64-bit integers, strings, string arrays, byte arrays and supgy<byte> buffers, plus zmbrt(count)
 * and two int properties. jvych declares a gwbvl property and two calls over a byte range.
 */
using System;

namespace idwzl {
internal interface apdrh : IDisposable {
	int rtcxf { get; }
	int vwtbl { get; set; }
	void zmbrt(int count);
	byte xkfob();
	void tcvio(byte[] buffer, int offset, int count);
	byte[] gtait(int count);
	/// <summary>
	/// grilc takes a count like gtait but returns a supgy&lt;byte&gt; instead of a byte array.
	/// </summary>
	supgy<byte> grilc(int count);
	byte[] szlrc();
	bool bvvff();
	long ulxxb();
	ulong rdpko();
	int tgshv();
	uint vpqdv();
	short zkgyp();
	ushort cslix();
	byte[] wziyd();
	string vgssp();
	string sehti();
	string[] lblqi();
	byte[] qmvyd();
	string xbnde();
	supgy<byte> ekhdo();
	supgy<byte> ifidk();
	supgy<byte> gpvpj(supgy<byte> buffer);
}

internal interface jvych {
	gwbvl qqxze { get; }
	void qxcde(byte[] buffer, int offset, int count, nzawt state);
	int jpzlg(byte[] buffer, int offset, int count);
	int tzqpp();
}
}
