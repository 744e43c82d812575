/*
 * Subclass of furus that returns CRL-specific strings from three overrides and offers a shared
 * instance built with a null hash.
 */
namespace swhhl {
	using Rebex.Security.Certificates;
	using swhhl;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;


internal class nmnze : furus {
	public nmnze(string hash) : base(hash) {
	}

	public static readonly nmnze bunll = new nmnze(null);

	protected override string wbbuw {
		get { return "CrlCache"; }
	}

	protected override string qjsph {
		get { return "CRL"; }
	}

	/// <summary>
	/// Same text as qjsph.
	/// </summary>
	protected override string bveur {
		get { return "CRL"; }
	}
}
}
