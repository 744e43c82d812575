/*
 * Abstract response object base adding an ObjectName string.
 */
using System.Xml.Serialization;

namespace Rebex.Exchange
{
	internal abstract class ResponseObjectType:ResponseObjectCoreType
	{
		public string ObjectName;
	}
}
