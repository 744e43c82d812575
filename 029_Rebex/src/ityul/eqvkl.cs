/*
 * Declares two interfaces. dejou is a disposable asynchronous contract: two calls take
 * ArraySegment<byte> buffers and return zqpvy<int>, and one yields a TlsVersion result. crgcj
 * exposes read-only state that includes a byte buffer and a list of thluv.
 */
using System; 
using System.Security.Cryptography; 

namespace ityul { 
	internal interface dejou : udztw, pfcdt, IDisposable, acjei { 
		yrpio omrrh(); 

		zqpvy< int > phksc(ArraySegment< byte > buffer); 

		zqpvy< int > jsspn(ArraySegment< byte > buffer); 

		yrpio cafsu(); 

		zqpvy< vsxja< Rebex.Net.TlsVersion > > tabua(); 

		yrpio jjgsw(); 
	} 

	internal interface crgcj : dxuxw { 
		tahsx udbrk {
			get; 
		}

		hhqeb zcyig {
			get; 
		}

		dbkdi sobde {
			get; 
		}

		bool hczig {
			get; 
		}

		pwext< byte > pszvs {
			get; 
		}

		System.Collections.Generic.List< thluv > wesnd {
			get; 
		}
	} 
}
