/*
 * Reads a UserConfigurationObjectResponse. The only element parsed locally is Attachments, which
 * becomes a mixed array of item and file attachments. Every other element or attribute is handed,
 * with the same object, to an ExchangeServiceResponseXmlReader fetched once in the constructor.
 * The attachment readers are fetched from the name cache only when a matching child appears.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

using Rebex.Net.Ews.Data;

namespace Rebex.Net.Ews
{
	internal class UserConfigurationObjectResponseXmlReader : XmlObjectReader<UserConfigurationObjectResponse>
	{
		private ExchangeServiceResponseXmlReader responseMessageReader;
		private FileAttachmentXmlReader fileAttachmentReader;
		private ItemAttachmentXmlReader itemAttachmentReader;

		public static new UserConfigurationObjectResponseXmlReader Provide(string expectedRootNodeName)
		{
			var reader = NameCache.Get<UserConfigurationObjectResponseXmlReader>(expectedRootNodeName);
			if (reader == null)
			{
				reader = new UserConfigurationObjectResponseXmlReader(expectedRootNodeName);
				NameCache.Set(reader);
			}
			return reader;
		}

		public UserConfigurationObjectResponseXmlReader(string expectedRootNodeName)
			: base(expectedRootNodeName)
		{
			this.responseMessageReader = ExchangeServiceResponseXmlReader.Provide(null);
		}

		public override void Deserialize(XmlReader reader, UserConfigurationObjectResponse obj)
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
						// Each ItemAttachment or FileAttachment child is parsed over its own
						// subtree and cast to its concrete type before being added, so the array
						// keeps document order. Children with other names are passed over.
						case "Attachments":
							{
								var __subtree = reader.ReadSubtree();
								var __collection = new List<AttachmentRs>();
								while (this.ReadNextSubNode(__subtree))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (__subtree.LocalName)
										{
											case "ItemAttachment":
												this.itemAttachmentReader = ItemAttachmentXmlReader.Provide("ItemAttachment");
												__collection.Add((ItemAttachment)this.itemAttachmentReader.Deserialize(__subtree.ReadSubtree()));
												this.ReadEndNode(reader, "ItemAttachment");
												break;
											case "FileAttachment":
												this.fileAttachmentReader = FileAttachmentXmlReader.Provide("FileAttachment");
												__collection.Add((FileAttachment)this.fileAttachmentReader.Deserialize(__subtree.ReadSubtree()));
												this.ReadEndNode(reader, "FileAttachment");
												break;
										}
									}
									this.CleanReader(__subtree);
								}
								obj.Attachments = __collection.ToArray();
							}
							break;
						default:
							// Any name other than Attachments reaches this delegate, so the shared
							// response fields are filled by the ExchangeServiceResponseXmlReader.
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
