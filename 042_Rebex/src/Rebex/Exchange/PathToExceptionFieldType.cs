/*
 * Field path naming an exception property by ExceptionPropertyURIType.
 */
namespace Rebex.Exchange
{
	internal class PathToExceptionFieldType:BasePathToElementType
	{
		public ExceptionPropertyURIType FieldURI;
	}
}
