/*
 * Adds WithValue, which takes a grrup, a string key and a value and returns a grrup.
 */
namespace fenronix
{
	internal interface IPropertyAccessorEx : IPropertyAccessor
	{
		grrup WithValue<T>(grrup p0, string p1, T p2);
	}
}
