/*
 * Extends zeetb with a method that returns yycjl<fzusy> for a zqakn filter.
 */
namespace qkgxu;

internal interface njrul : zeetb, global::System.IDisposable
{
	yycjl<fzusy> oftkr(zqakn filter);
}
