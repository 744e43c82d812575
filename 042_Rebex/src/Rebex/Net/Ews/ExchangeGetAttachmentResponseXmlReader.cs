/*
 * Reads an attachment response and handles only ConflictResults itself. Every other element or
 * attribute is passed, with the same target object, to an ItemInfoResponseXmlReader, so the fields
 * ExchangeGetAttachmentResponse shares with ItemInfoResponse are filled by that reader. The
 * delegate is fetched once, in the constructor, with a null root name.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

using Rebex.Net.Ews.Data;

namespace Rebex.Net.Ews
{
	internal class ExchangeGetAttachmentResponseXmlReader : XmlObjectReader<ExchangeGetAttachmentResponse>
	{
		private ItemInfoResponseXmlReader exchangeServiceResponseReader;
		private ConflictResultsXmlReader conflictResultsReader;

		public static new ExchangeGetAttachmentResponseXmlReader Provide(string expectedRootNodeName)
		{
			var reader = NameCache.Get<ExchangeGetAttachmentResponseXmlReader>(expectedRootNodeName);
			if (reader == null)
			{
				reader = new ExchangeGetAttachmentResponseXmlReader(expectedRootNodeName);
				NameCache.Set(reader);
			}
			return reader;
		}

		public ExchangeGetAttachmentResponseXmlReader(string expectedRootNodeName)
			: base(expectedRootNodeName)
		{
			// It is built here rather than in Deserialize because the default branch can run on
			// any node, including the first one examined.
			this.exchangeServiceResponseReader = ItemInfoResponseXmlReader.Provide(null);
		}

		public override void Deserialize(XmlReader reader, ExchangeGetAttachmentResponse obj)
		{
			if (this.ShouldUseCustomContentReader(reader))
			{
				this.CleanReader(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "ConflictResults":
							this.conflictResultsReader = ConflictResultsXmlReader.Provide("ConflictResults");
							obj.ConflictResults = this.conflictResultsReader.Deserialize(reader.ReadSubtree());
							this.ReadEndNode(reader, "ConflictResults");
							break;
						default:
							this.exchangeServiceResponseReader.Deserialize(reader, obj);
							break;
					}
				}
				if (this.CleanReaderAfterNode)
				{
					this.CleanReader(reader);
				}
			} while (this.ReadNextNode(reader));
		}
	}
}
