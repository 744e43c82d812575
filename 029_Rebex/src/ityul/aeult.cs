/*
 * Declares a disposable contract on top of aalkf: a setup call that takes a sequence-number
 * source, and a call over five byte buffers that returns an int.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace ityul { 
	internal interface aeult : aalkf, IDisposable { 
		void sgdlv(ISequenceNumberSource settings); 

		int oxxmn(pwext< byte > first, pwext< byte > second, pwext< byte > third, pwext< byte > fourth, pwext< byte > fifth); 
    }
}
