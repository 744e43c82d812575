/*
 * fgwre is a disposable byte processor with an input block size. fuckn declares a check on a pnqlo
 * context and two byte-array transforms that take that context.
 */
using System;

namespace idwzl {
internal interface fgwre : IDisposable {
	int InputBlockSize { get; }

	void rvzlu(byte[] data);
	void pswqp(byte[] data);
	int ppkyk(byte[] buffer, int start, int count, byte[] output, int outputOffset);
}

internal interface fuckn {
	bool ibibk(pnqlo context);
	byte[] eimqc(byte[] data, pnqlo context);
	byte[] wswca(byte[] data, pnqlo context);
}
}
