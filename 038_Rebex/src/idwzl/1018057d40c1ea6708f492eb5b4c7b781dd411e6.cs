/*
 * jvsur adds an int-returning vaqjx(buffer, offset) to the fgwre and IDisposable contracts. lgozn
 * groups two byte-array properties, an int property, a KeySizes array and four ICryptoTransform
 * factories, two of which take an explicit key and IV.
 */
using System;

namespace idwzl {
internal interface jvsur : fgwre, IDisposable {
	int vaqjx(byte[] buffer, int offset);
}

internal interface lgozn {
	byte[] wohcz { get; set; }
	byte[] lagjd { get; set; }
	int ruqbd { get; set; }
	System.Security.Cryptography.KeySizes[] sirxr { get; }
	System.Security.Cryptography.ICryptoTransform andog();
	System.Security.Cryptography.ICryptoTransform vvoof(byte[] key, byte[] iv);
	System.Security.Cryptography.ICryptoTransform crqqq();
	System.Security.Cryptography.ICryptoTransform numwg(byte[] key, byte[] iv);
	void nvzqf();
	void gtqwo();
}
}
