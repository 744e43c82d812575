/*
 * dcomy<T0> takes items, an exception or a call with no arguments, in the manner of an observer;
 * bmdcm exposes bytes as an array, by long position and through a Stream.
 */
using System;

namespace idwzl {
internal interface dcomy<T0> {
	void ellhz();
	void yclre(Exception error);
	void xtsaz(T0 item);
}

internal interface bmdcm {
	byte[] xjoxr();
	void jjzjv(System.IO.Stream stream);
	byte ybjhk(long position);
	long zpksi { get; }
}
}
