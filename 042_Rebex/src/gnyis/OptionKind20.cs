/*
 * Three consecutive values, Value0 to Value2; the default is Value0.
 */
namespace gnyis
{
	internal enum OptionKind20
	{
		Value0 = 0,
		Value1 = 1,
		Value2 = 2,
	}
}
