/*
 * Two values, Value0 and Value1; the default value is Value0.
 */
namespace gnyis
{
	internal enum OptionKind02
	{
		Value0 = 0,
		Value1 = 1,
	}
}
