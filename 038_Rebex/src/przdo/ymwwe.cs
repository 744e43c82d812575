/*
 * Keeps a certificate with its private key, and captures the raw certificate bytes and raw subject
 * name at construction so later calls work from those bytes. dpcvz turns it into a vvfjp, either
 * from the raw bytes and key or by loading the certificate. jnjwd and qffqv check given bytes
 * against the subject name or the whole certificate through henaf.ydvld.
 */
using System.Security.Cryptography.X509Certificates;

namespace przdo
{
	internal struct ymwwe
	{
		public ymwwe(X509Certificate2 certificate, bbaen privateKey)
		{
			this.certificate = certificate;
			this.privateKey = privateKey;
			this.rawData = certificate.GetRawCertData();
			this.rawSubjectName = niaat.hentj(certificate);
		}

		public vvfjp dpcvz(nlulb certificates)
		{
			vvfjp result;
			if (xrpcj.zzkvt)
			{
				result = vvfjp.qlkva(this.rawData, this.privateKey, !certificates.bkyzv);
			}
			else
			{
				vvfjp loaded = vvfjp.plrqz(this.certificate, false);
				if (xrpcj.tfnqe)
				{
					if (!xrpcj.cqzbk && !certificates.bkyzv)
					{
						loaded.ymxth();
					}
				}
				result = loaded;
			}
			return result;
		}

		public X509Certificate2 cgdoi()
		{
			return macir.ydcqz(this.rawData);
		}

		public bool jnjwd(byte[] data)
		{
			return henaf.ydvld(data, this.rawSubjectName);
		}

		public bool qffqv(byte[] data)
		{
			return henaf.ydvld(data, this.rawData);
		}

		public byte[] jjrzp()
		{
			return this.rawData;
		}

		private readonly X509Certificate2 certificate;

		private readonly bbaen privateKey;

		private readonly byte[] rawData;

		private readonly byte[] rawSubjectName;
	}
}
