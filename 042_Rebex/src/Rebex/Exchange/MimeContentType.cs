/*
 * MIME content as text plus its character set name.
 */
using System.Xml.Serialization;

namespace Rebex.Exchange
{
	internal class MimeContentType
	{
		public string CharacterSet;

		public string Value;
	}
}
