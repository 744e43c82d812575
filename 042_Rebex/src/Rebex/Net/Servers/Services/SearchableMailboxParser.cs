/*
 * Fills a SearchableMailbox from XML by dispatching on each child's local name. Guid,
 * PrimarySmtpAddress, ExternalEmailAddress, DisplayName and ReferenceId are stored as plain
 * strings. IsExternalMailbox and IsMembershipGroup go through Convert.ToBoolean.
 */
using System;
using System.Xml;

namespace Rebex.Net.Servers.Services
{
	internal class SearchableMailboxParser : ZResponseMessageParser<SearchableMailbox>
	{
		public static SearchableMailboxParser ZGetInstance(string path)
		{
			var parser = ZXmlParserFactory.ZTryGet<SearchableMailboxParser>( path );
			if (parser == null)
			{
				parser = new SearchableMailboxParser( path );
				ZXmlParserFactory.ZTryAdd( parser );
			}
			return parser;
		}

		public SearchableMailboxParser(string targetClassPath)
			: base( targetClassPath )
		{
		}

		/// <summary>
		/// Each property is written only when its element has content, so self-closing elements and
		/// absent ones both leave the object's existing values in place.
		/// </summary>
		public override void ZTryParse(XmlReader childReader, SearchableMailbox result)
		{
			if (ZIsRootNode( childReader ))
			{
				ZFinishRead( childReader );
			}
			do
			{
				if (childReader.NodeType == XmlNodeType.Element || childReader.NodeType == XmlNodeType.Attribute)
				{
					switch (childReader.LocalName)
					{
						case "Guid":
							if (!childReader.IsEmptyElement)
							{
								childReader.Read();
								var guid = childReader.Value;
								// Guid is kept as its text form; no parsing into System.Guid takes
								// place, so malformed text is stored unchanged.
								result.Guid = guid;
							}
							break;
						case "PrimarySmtpAddress":
							if (!childReader.IsEmptyElement)
							{
								childReader.Read();
								var primarySmtpAddress = childReader.Value;
								result.PrimarySmtpAddress = primarySmtpAddress;
							}
							break;
						case "IsExternalMailbox":
							if (!childReader.IsEmptyElement)
							{
								childReader.Read();
								var isExternalMailbox = childReader.Value;
								// Convert.ToBoolean takes "true" or "false" in any letter case;
								// other text, such as "1", throws FormatException and stops the
								// parse.
								result.IsExternalMailbox = Convert.ToBoolean( isExternalMailbox );
							}
							break;
						case "ExternalEmailAddress":
							if (!childReader.IsEmptyElement)
							{
								childReader.Read();
								var externalEmailAddress = childReader.Value;
								result.ExternalEmailAddress = externalEmailAddress;
							}
							break;
						case "DisplayName":
							if (!childReader.IsEmptyElement)
							{
								childReader.Read();
								var displayName = childReader.Value;
								result.DisplayName = displayName;
							}
							break;
						case "IsMembershipGroup":
							if (!childReader.IsEmptyElement)
							{
								childReader.Read();
								var isMembershipGroup = childReader.Value;
								// The same rule holds here: "True" is accepted, while an element
								// holding only whitespace throws FormatException.
								result.IsMembershipGroup = Convert.ToBoolean( isMembershipGroup );
							}
							break;
						case "ReferenceId":
							if (!childReader.IsEmptyElement)
							{
								childReader.Read();
								var referenceId = childReader.Value;
								result.ReferenceId = referenceId;
							}
							break;
						default:
							break;
					}
				}
				if (ZRequiresFinishRead)
				{
					ZFinishRead( childReader );
				}
			}
			while (ZMoveNext( childReader ));
		}
	}
}
