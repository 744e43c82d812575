/*
 * Reads a get-attachment response into a GetAttachmentResponse. Attachments is built as a mixed
 * array of item and file attachments, chosen by child element name, and ConflictResults is parsed
 * by its own cached reader. Every other element or attribute goes, with the same object, to an
 * ItemInfoResponseXmlReader fetched once in the constructor, which covers the fields inherited
 * from ItemInfoResponse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

using Rebex.Net.Ews.Data;

namespace Rebex.Net.Ews
{
	internal class GetAttachmentResponseXmlReader : XmlObjectReader<GetAttachmentResponse>
	{
		private ItemInfoResponseXmlReader responseMessageReader;
		private ConflictResultsXmlReader conflictResultsReader;
		private ItemAttachmentXmlReader itemAttachmentReader;
		private FileAttachmentXmlReader fileAttachmentReader;

		public static new GetAttachmentResponseXmlReader Provide(string expectedRootNodeName)
		{
			var reader = NameCache.Get<GetAttachmentResponseXmlReader>(expectedRootNodeName);
			if (reader == null)
			{
				reader = new GetAttachmentResponseXmlReader(expectedRootNodeName);
				NameCache.Set(reader);
			}
			return reader;
		}

		public GetAttachmentResponseXmlReader(string expectedRootNodeName)
			: base(expectedRootNodeName)
		{
			this.responseMessageReader = ItemInfoResponseXmlReader.Provide(null);
		}

		public override void Deserialize(XmlReader reader, GetAttachmentResponse obj)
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
						// Children named ItemAttachment or FileAttachment are each parsed and
						// added in document order to a list typed as AttachmentRs; other child
						// names are passed over. An Attachments element with no such children
						// yields an empty array.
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
												// The attachment reader works on a nested subtree of
												// the child, so it cannot read past that one
												// attachment; ReadEndNode then receives the outer
												// reader.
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
						case "ConflictResults":
							this.conflictResultsReader = ConflictResultsXmlReader.Provide("ConflictResults");
							obj.ConflictResults = this.conflictResultsReader.Deserialize(reader.ReadSubtree());
							this.ReadEndNode(reader, "ConflictResults");
							break;
						default:
							// This branch also receives attributes, since the outer check lets
							// both elements and attributes through.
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
