/*
 * Field path for a dictionary entry: a DictionaryURIType plus an index string.
 */
namespace Rebex.Exchange
{
	internal class PathToIndexedFieldType:BasePathToElementType
	{
		public DictionaryURIType FieldURI;

		public string FieldIndex;
	}
}
