/*
 * Selects inline, pooled or dedicated execution; Inline is 0, the default value of the type.
 */
namespace rpolm
{
	internal enum ExecutionMode : int
	{
		Inline = 0,
		Pooled = 1,
		Dedicated = 2,
	}
}
