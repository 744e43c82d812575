/*
 * Empty base class; EmailAddressType derives from it to add the address fields.
 */
using System.Xml.Serialization;


namespace Rebex.Exchange
{
	internal class BaseEmailAddressType
	{
	}
}
