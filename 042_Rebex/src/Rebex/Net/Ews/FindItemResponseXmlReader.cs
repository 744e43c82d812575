/*
 * Reads a find-item response. The RootFolder element is parsed locally by a
 * FindItemParentXmlReader, and every other element or attribute is handed, with the same
 * FindItemResponse, to an ExchangeServiceResponseXmlReader that fills the shared response fields.
 * That delegate is fetched once, at construction.
 */
using System;
using System.Xml;

using Rebex.Net.Ews.Data;

namespace Rebex.Net.Ews
{
	internal class FindItemResponseXmlReader : XmlObjectReader<FindItemResponse>
	{
		private ExchangeServiceResponseXmlReader responseMessageReader;
		private FindItemParentXmlReader rootFolderReader;

		public static new FindItemResponseXmlReader Provide(string expectedRootNodeName)
		{
			var reader = NameCache.Get<FindItemResponseXmlReader>(expectedRootNodeName);
			if (reader == null)
			{
				reader = new FindItemResponseXmlReader(expectedRootNodeName);
				NameCache.Set(reader);
			}
			return reader;
		}

		public FindItemResponseXmlReader(string expectedRootNodeName)
			: base(expectedRootNodeName)
		{
			this.responseMessageReader = ExchangeServiceResponseXmlReader.Provide(null);
		}

		public override void Deserialize(XmlReader reader, FindItemResponse obj)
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
						case "RootFolder":
							// The RootFolder reader is limited to this element's subtree. Its
							// result replaces any earlier RootFolder, so with two such elements
							// the last one is kept.
							this.rootFolderReader = FindItemParentXmlReader.Provide("RootFolder");
							obj.RootFolder = this.rootFolderReader.Deserialize(reader.ReadSubtree());
							this.ReadEndNode(reader, "RootFolder");
							break;
						default:
							this.responseMessageReader.Deserialize(reader, obj);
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
