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
			bool flag = xrpcj.zzkvt;
			vvfjp result;
			if (flag)
			{
				// The third argument is true only when certificates.bkyzv is false.
				result = vvfjp.qlkva(this.cnoxe, this.epqxe, !certificates.bkyzv);
			}
			else
			{
				vvfjp vvfjp = vvfjp.plrqz(this.jlnzy, false);
				bool flag2 = xrpcj.tfnqe;
				if (flag2)
				{
					// ymxth is called only when tfnqe is set, cqzbk is not, and certificates.bkyzv
					// is false.
					bool flag3 = !xrpcj.cqzbk && !certificates.bkyzv;
					if (flag3)
					{
						vvfjp.ymxth();
					}
				}
				result = vvfjp;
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
