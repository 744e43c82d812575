/*
 * A yomvp that enumerates yomvp, with nmdqi and shgrv yielding truhk and hfzxr sequences, plus
 * fxrzo and fafgl.
 */
using System.Collections;
using System.Collections.Generic;

namespace egurq;

internal interface truhk : yomvp, IEnumerable<yomvp>, IEnumerable
{
	IEnumerable<truhk> nmdqi();

	IEnumerable<hfzxr> shgrv();

	yomvp fxrzo(yomvp node);

	wpbvi fafgl();
}
