/*
 * Node contract that is itself a yomvp and enumerates yomvp items, with sozoq, obgoa and two zcvzb
 * getters.
 */
using System.Collections;
using System.Collections.Generic;

namespace egurq;

internal interface asufh : yomvp, IEnumerable<yomvp>, IEnumerable
{
	yomvp sozoq { get; }

	yomvp obgoa();

	zcvzb raali();

	zcvzb pfyay();
}
