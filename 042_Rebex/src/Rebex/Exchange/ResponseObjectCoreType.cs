/*
 * Abstract base giving response objects all the MessageType fields plus the id of the referenced
 * item.
 */
using System.Xml.Serialization;

namespace Rebex.Exchange
{
	internal abstract class ResponseObjectCoreType:MessageType
	{
		public ItemIdType ReferenceItemId;
	}
}
