/*
 * Declares an interface of ten members, most of which return other grcdc interface types. ssvpv
 * takes a sequence of duniy and also passes one duniy back through an out parameter.
 */
using System.Collections.Generic;

namespace grcdc
{
	internal interface alyjt
	{
		bool xavbk();

		bool nrwkj(yptjb item);

		nrjll dgxzt();

		cfiph dxgvk(yptjb item, byte[] data, byte[] extra, string name);

		cfiph rqwld(string name);

		cfiph eetid(nint handle);

		gilth qyicw();

		bool olplh(string first, string second);

		IList<string> zxdtm();

		svwcl ssvpv(IEnumerable<duniy> candidates, out duniy selected);
	}
}
