/*
 * Disposable contract with two calls over input and length: one returns oieks, the other writes to
 * an output buffer and reports success.
 */
using System;
using System.Security.Cryptography;

namespace ityul { 
	internal interface cjnnm : IDisposable { 
		oieks kslzb(wwpke input, fmaup length); 

		bool wycvl(wwpke input, fmaup length, pwext< byte > output); 
	} 
}
