/*
 * Extends kkpmh with the single method dgjuq; ifprc.lkmgx returns this type.
 */
namespace lagni
{
	using Rebex.Security.Certificates;

	internal interface kdtwp : kkpmh
	{
		rvvfo dgjuq(string p0, haxgx p1, rmgth p2);
	}
}
