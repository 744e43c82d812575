/*
 * Two text variants that take the implicit values 0 and 1.
 */
namespace bovsh
{
	public enum TextVariant
	{
		Variant0,
		Variant1
	}
}
