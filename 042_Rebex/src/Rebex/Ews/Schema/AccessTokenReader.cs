/*
 * Parses an access-token XML element into an AccessTokenType by copying the text of its Id,
 * TokenType and Scope children onto the owner. GetReader reuses one reader cached per element
 * name, and ReadXml walks sibling nodes and dispatches on each local name.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using Rebex;

namespace Rebex.Ews.Schema
{
	internal class AccessTokenReader : XmlSerializableElement<AccessTokenType>
	{

		/// <summary>
		/// Returns the reader cached under elementName, or builds and registers one; because new
		/// never yields null, the loop body runs at most once.
		/// </summary>
		public static AccessTokenReader GetReader(string elementName)
		{
			AccessTokenReader obj = DynamicReaderCachePool.Get<AccessTokenReader>(elementName);
			while (obj == null)
			{
				obj = new AccessTokenReader(elementName);
				DynamicReaderCachePool.Add(obj);
			}
			return obj;
		}

		public AccessTokenReader(string elementName) : base(elementName)
		{
		}



		public override void ReadXml(XmlReader reader, AccessTokenType owner)
		{
			bool replay = MoveToContent(reader);
			if (replay)
				SkipUnknownElement(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string elementName = reader.LocalName;
					switch (elementName)
					{
						#region Id
						case "Id":
						{
							// An empty element such as <Id/> leaves the property untouched;
							// otherwise Read steps to the next node, normally its text, and that
							// node's Value is copied.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string strValue = reader.Value;
								owner.Id = strValue;
							}
							break;
						}
						#endregion

						#region TokenType
						case "TokenType":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string strValue = reader.Value;
								owner.TokenType = AccessTokenTypeConverter.Parse(strValue);
							}
							break;
						}
						#endregion

						#region Scope
						case "Scope":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string strValue = reader.Value;
								owner.Scope = strValue;
							}
							break;
						}
						#endregion
					}
				}
				if (SkipRemaining)
					SkipUnknownElement(reader);
			}
			while (MoveToNextElement(reader));
		}
	}
}
