/*
 * bpseu declares settable int and string properties, a CancellationTokenSource (aliased as uauzs),
 * a System.Net.DecompressionMethods setting, an ldhut, and calls that take a flag or a message
 * with an exception.
 */
using uauzs = System.Threading.CancellationTokenSource;
using System;

namespace idwzl {
internal interface bpseu {
	int nlarj { get; set; }
	uauzs lkioi { get; }
	string tkcns { get; set; }
	System.Net.DecompressionMethods kczoj { get; set; }
	ldhut mxbkm { get; }

	void dnaxv();

	void oaaea(bool flag);
	void egnpr(string message, Exception error);
}
}
