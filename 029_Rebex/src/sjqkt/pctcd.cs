/*
 * Single-method interface; ckfdy takes a cunbt, whose own methods take pctcd-derived types in
 * turn.
 */
using System.Threading.Tasks;

namespace sjqkt;

internal interface pctcd
{
	Task ckfdy(cunbt p0);
}
