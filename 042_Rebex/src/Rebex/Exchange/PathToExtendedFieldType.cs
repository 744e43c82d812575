/*
 * Extended field path: the property set is given by enum or string, the property by tag, name or
 * id, along with a MapiPropertyTypeType; only the enum and the id have Specified flags.
 */
namespace Rebex.Exchange
{
	internal class PathToExtendedFieldType:BasePathToElementType
	{
		public DistinguishedPropertySetType DistinguishedPropertySetId;

		public bool DistinguishedPropertySetIdSpecified;

		public string PropertySetId;

		public string PropertyTag;

		public string PropertyName;

		public int PropertyId;

		public bool PropertyIdSpecified;

		public MapiPropertyTypeType PropertyType;
	}
}
