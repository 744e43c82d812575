/*
 * Keyed set of jqsat providers, looked up by string id, by ntvjs node or by ghgjg node id, with
 * overloads that take a default. It also lists its ids and items, and enaex, alqko, rrhzi and
 * gsdom each yield a cmpgd. gelya detaches mounts with cgopk(id, null) and alqko.
 */
using Rebex.IO.FileSystem;
using System.Collections.Generic;
namespace swhhl {
	interface cmpgd {
		bool nkwdr {
			get;
		}

		jqsat ivovi(string id);
		jqsat cgopk(string id, jqsat defaultValue);
		jqsat fdkhe(ntvjs node);
		jqsat yvimm(ntvjs node, jqsat defaultValue);
		jqsat adotk(ghgjg nodeId);
		jqsat rqajx(ghgjg nodeId, jqsat defaultValue);
		IEnumerable<string> duebs();
		IEnumerable<jqsat> acoyg();
		cmpgd enaex(string id, jqsat provider);
		cmpgd alqko(string id);
		cmpgd rrhzi(cmpgd other);
		cmpgd gsdom(kgbsq<cmpgd, cmpgd> transform);
	}
}
