/*
 * Disposable contract over zitow items: it enumerates them, adds one through apsda, and looks up
 * or tests items by a cndag key.
 */
using global::System.Collections.Generic;

namespace qkgxu;

internal interface lsatd : global::System.IDisposable
{
	IEnumerable<zitow> ubzxe { get; }

	wgshr<zitow> qgyrp { get; }

	int lfbdk { get; }

	wgshr<zitow> vdroi(cndag key);

	int bpitn();

	bool ocolq(cndag key);

	void apsda(zitow item);

	void zftjo();
}
