/*
 * Wrapper around an array of ExtendedPropertyType entries.
 */
namespace Rebex.Exchange
{
	internal class ExtendedPropertyArrayType
	{
		public ExtendedPropertyType[] Items;
	}
}
