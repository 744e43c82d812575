/*
 * Subclass of furus that returns OCSP-specific strings from three overrides and offers a shared
 * instance built with a null hash.
 */
namespace swhhl {
	using Rebex.Security.Certificates;
	using swhhl;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;


internal class dxpsk : furus {
	public dxpsk(string hash) : base(hash) {
	}

	/// <summary>
	/// Shared instance that passes null as the hash.
	/// </summary>
	public static readonly dxpsk pbovi = new dxpsk(null);

	protected override string wbbuw {
		get { return "OcspCache"; }
	}

	protected override string qjsph {
		get { return "OCSP"; }
	}

	protected override string bveur {
		get { return "OCSP response"; }
	}
}
}
