/*
 * Extended property: a field path plus a value typed only as object.
 */
namespace Rebex.Exchange
{
	internal class ExtendedPropertyType
	{
		public PathToExtendedFieldType ExtendedFieldURI;

		public object Item;
	}
}
