/*
 * Field path naming a plain property by UnindexedFieldURIType.
 */
namespace Rebex.Exchange
{
	internal class PathToUnindexedFieldType:BasePathToElementType
	{
		public UnindexedFieldURIType FieldURI;
	}
}
