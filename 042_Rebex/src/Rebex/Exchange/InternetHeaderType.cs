/*
 * One message header as a pair of name and value strings.
 */
using System.Xml.Serialization;

namespace Rebex.Exchange
{
	internal class InternetHeaderType
	{
		public string HeaderName;

		public string Value;
	}
}
