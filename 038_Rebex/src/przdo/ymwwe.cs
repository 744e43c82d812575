using System.Security.Cryptography.X509Certificates;

namespace przdo
{
	/// <summary>
	/// Holds a certificate with its raw bytes and a hash value taken at construction, so later
	/// comparisons need not go back to the certificate.
	/// </summary>
	internal struct ymwwe
	{
		public ymwwe(X509Certificate2 certificate, bbaen encoding)
		{
			this.jlnzy = certificate;
			this.epqxe = encoding;
			this.cnoxe = certificate.GetRawCertData();
			this.hkvwb = niaat.hentj(certificate);
		}

		public vvfjp dpcvz(nlulb certificates)
		{
			vvfjp result;
			if (xrpcj.zzkvt)
			{
				// The third argument is true only when certificates.bkyzv is false.
				result = vvfjp.qlkva(this.cnoxe, this.epqxe, !certificates.bkyzv);
			}
			else
			{
				vvfjp certificate = vvfjp.plrqz(this.jlnzy, false);
				if (xrpcj.tfnqe)
				{
					// ymxth is called only when tfnqe is set, cqzbk is not, and certificates.bkyzv
					// is false.
					if (!xrpcj.cqzbk && !certificates.bkyzv)
					{
						certificate.ymxth();
					}
				}
				result = certificate;
			}
			return result;
		}

		public X509Certificate2 cgdoi()
		{
			return macir.ydcqz(this.cnoxe);
		}

		public bool jnjwd(byte[] data)
		{
			return henaf.ydvld(data, this.hkvwb);
		}

		public bool qffqv(byte[] data)
		{
			return henaf.ydvld(data, this.cnoxe);
		}

		public byte[] jjrzp()
		{
			// Returns the stored array itself, so changes by the caller affect later qffqv checks.
			return this.cnoxe;
		}

		private readonly X509Certificate2 jlnzy;

		private readonly bbaen epqxe;

		private readonly byte[] cnoxe;

		private readonly byte[] hkvwb;
	}
}
