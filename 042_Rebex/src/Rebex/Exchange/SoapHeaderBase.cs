/*
 * Empty base class for SOAP header types such as MailboxCultureType.
 */
using System.Xml.Serialization;

namespace Rebex.Exchange
{
	internal class SoapHeaderBase
	{
	}
}
