/*
 * Id of a root item, given by RootItemId and RootItemChangeKey strings.
 */
using System.Xml.Serialization;

namespace Rebex.Exchange
{
	internal class RootItemIdType:BaseItemIdType
	{
		public string RootItemId;

		public string RootItemChangeKey;
	}
}
