/*
 * Extends wiwpr with a single read-only bool property, irepg.
 */
namespace lsoev
{
	interface zjtav : wiwpr
	{
		bool irepg { get; }
	}
}
