/*
 * Captures a certificate, its key location, its raw bytes and a hash computed once at
 * construction, then rebuilds nlvws or X509Certificate2 objects from them and compares against
 * them.
 */
using System.Security.Cryptography.X509Certificates;

namespace tzguv;

internal struct lhbby
{
	private readonly X509Certificate2 certificate;

	private readonly kdffz keyLocation;

	private readonly byte[] rawData;

	private readonly byte[] certificateHash;

	public lhbby(X509Certificate2 certificate, kdffz keyLocation)
	{
		this.certificate = certificate;
		this.keyLocation = keyLocation;
		// A null certificate fails here, because GetRawCertData is called on it.
		rawData = certificate.GetRawCertData();
		certificateHash = wrumr.uukbh(certificate);
	}

	public nlvws hgcev(vskma store)
	{
		// Without ucicw.vqrbc the live certificate object is wrapped; with it, a new nlvws is
		// built from the raw bytes, passing the negation of store.slkcd.
		if (!ucicw.vqrbc)
		{
			nlvws nlvws2 = nlvws.ufipn(certificate, false);
			if (ucicw.rdqlq && !ucicw.gquab && !store.slkcd)
			{
				nlvws2.mqzmh();
			}
			return nlvws2;
		}
		return nlvws.lxvgn(rawData, keyLocation, !store.slkcd);
	}

	public X509Certificate2 rmxgp()
	{
		// A new X509Certificate2 is created on every call.
		return jwtyr.fsqaq(rawData);
	}

	public bool mefyx(byte[] hash)
	{
		return qrpxo.xontv(hash, certificateHash);
	}

	public bool wokdu(nlvws other)
	{
		return other.evngr(rawData);
	}

	/// <summary>
	/// Returns the stored array itself, which hgcev and wokdu also use, so callers must not change
	/// it.
	/// </summary>
	public byte[] fcmrk()
	{
		return rawData;
	}
}
