/*
 * Four values, Variant0 through Variant3, numbered from 0 to 3.
 */
namespace idwzl
{
	internal enum VariantCode
	{
		Variant0,
		Variant1,
		Variant2,
		Variant3
	}
}
