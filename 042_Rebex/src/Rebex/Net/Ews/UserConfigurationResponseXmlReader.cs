/*
 * Reads a UserConfigurationResponse. RootItemId is parsed locally by a RootFolderIdXmlReader, and
 * every other element or attribute is handed, with the same object, to an
 * ExchangeServiceResponseXmlReader fetched once in the constructor for the shared response fields.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

using Rebex.Net.Ews.Data;

namespace Rebex.Net.Ews
{
	internal class UserConfigurationResponseXmlReader : XmlObjectReader<UserConfigurationResponse>
	{
		private ExchangeServiceResponseXmlReader responseMessageReader;
		private RootFolderIdXmlReader rootFolderIdReader;

		public static new UserConfigurationResponseXmlReader Provide(string expectedRootNodeName)
		{
			var reader = NameCache.Get<UserConfigurationResponseXmlReader>(expectedRootNodeName);
			if (reader == null)
			{
				reader = new UserConfigurationResponseXmlReader(expectedRootNodeName);
				NameCache.Set(reader);
			}
			return reader;
		}

		public UserConfigurationResponseXmlReader(string expectedRootNodeName)
			: base(expectedRootNodeName)
		{
			this.responseMessageReader = ExchangeServiceResponseXmlReader.Provide(null);
		}

		public override void Deserialize(XmlReader reader, UserConfigurationResponse obj)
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
						case "RootItemId":
							// The reader is cached under the name RootItemId, so it is a separate
							// instance from any RootFolderIdXmlReader cached under another name.
							// Its result replaces any earlier RootItemId value.
							this.rootFolderIdReader = RootFolderIdXmlReader.Provide("RootItemId");
							obj.RootItemId = this.rootFolderIdReader.Deserialize(reader.ReadSubtree());
							this.ReadEndNode(reader, "RootItemId");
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
