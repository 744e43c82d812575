/*
 * Exposes a flag, a certificate-validation callback and the SSL settings to implementers.
 */
using Rebex;
using Rebex.Net;

namespace ityul { 
	internal interface axehx { 
		bool jdstb { 
			get; 
		}

		void leesj(SslCertificateValidationEventArgs e); 

		SslSettings tupta { 
			get; 
		}
    }
}
