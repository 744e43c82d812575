/*
 * Node contract that is itself enumerable as gtrza and links back through jfhig to its owning
 * bdywb. It exposes its state through read-only properties plus a settable duksd, and most of its
 * methods return another gtrza, so calls can be chained.
 */
namespace tvxml
{
	using System;
	using System.Collections.Generic;
	
	internal interface gtrza : System.Collections.Generic.IEnumerable<gtrza>
	{
		bdywb jfhig { get; }

		string gpmil { get; }
		
		string vkmwt { get; }
		
		string izbgq { get; }

		zqrvi cejwv { get; }

		xtcna jufxy { get; }

		gtrza uwrif { get; }

		bool fyzvm { get; }
	
		bool ugiad { get; }

		bool cknpd { get; }

		bool xnnht { get; }

		long bwovm { get; }
		
		eayws bzjfk { get; }

		nsokb pwbjb { get; }

		bool fucmr { get; }

		object duksd { get; set; }

		somcl jkvyx { get; }

		IEnumerable<gtrza> ltggx();
		IEnumerable<gtrza> nltbp(xtcna jpsxu);
		szjfs brups(nuaeu lnmge);
		gtrza cwgpg();
		
		gtrza rfrud();
		gtrza alykg(string fcmnk);

		gtrza iselj(gtrza fnbab);
		gtrza irvne(gtrza zkhpy);

		gtrza kllky(szjfs jyacf);
		
		gtrza frttd(eayws dnwap);

		gtrza uauji(nsokb asesb);

		bool airio();

		gtrza rdxqy(iqfaq grctz);

		bool wasik(Func<gtrza, bool> puheo);
	}
}
