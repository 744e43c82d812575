/*
 * Provides a 32-bit FNV-1a string hash and declares aalkf, a disposable contract with two byte
 * buffers, a vcwmk property and an icgws call.
 */
using System;
using System.Security.Cryptography.X509Certificates;

namespace ityul { 
	internal sealed class tbnuy { 
		/// <summary>
		/// Null yields 0 and an empty string yields the offset basis 0x811c9dc5. Each UTF-16 char,
		/// not each byte, is XORed in, then the value is multiplied by 0x1000193 with wraparound.
		/// </summary>
		internal static uint zjtia(string text) {
			uint hash = 0; 
			if (text != null) {
				hash = 0x811c9dc5; 
				for (int i = 0; i < text.Length; i++) { 
					hash = unchecked((text[i] ^ hash) * 0x1000193); 
				} 
			}
			return hash; 
		}
	} 

	internal interface aalkf : IDisposable { 
		vcwmk csxym { 
			get; 
		}

		icgws zsutr(); 

		pwext< byte > ahtxl { 
			get; 
		}

		pwext< byte > ixgau { 
			get; 
		}
    }
}
