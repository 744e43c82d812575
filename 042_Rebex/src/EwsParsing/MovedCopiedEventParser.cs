/*
 * Reads a MovedCopiedEvent. The old identifier and old parent folder elements are parsed by cached
 * FolderIdParser or ItemIdParser instances fetched under each element's name. All other elements
 * go to BaseObjectChangedEventParser with the same target.
 */
using System;
using System.Xml;
using EwsParsing;

namespace EwsParsing
{
	internal class MovedCopiedEventParser : global::EwsParsing.ElementParser<global::EwsParsing.MovedCopiedEvent>
	{
		private global::EwsParsing.BaseObjectChangedEventParser m_Item;
		/// <summary>
		/// Reused for both OldFolderId and OldParentFolderId, so it holds whichever cached parser
		/// was fetched last. Neither this field nor m_OldItemId is set by the constructor; each is
		/// assigned just before use.
		/// </summary>
		private global::EwsParsing.FolderIdParser m_FolderId;
		private global::EwsParsing.ItemIdParser m_OldItemId;

		public static MovedCopiedEventParser Instance(string elementName)
		{
			MovedCopiedEventParser parser = global::EwsParsing.ParserCache.Get<MovedCopiedEventParser>(elementName);
			if (parser == null)
			{
				parser = new MovedCopiedEventParser(elementName);
				global::EwsParsing.ParserCache.Add(parser);
			}
			return parser;
		}

		public MovedCopiedEventParser(string elementName) : base(elementName)
		{
			m_Item = global::EwsParsing.BaseObjectChangedEventParser.Instance(null);
		}

		public override void Serialize(System.Xml.XmlReader r, global::EwsParsing.MovedCopiedEvent target)
		{
			if (this.EnterElement(r)) this.MoveNext(r);
			do
			{
				if (r.NodeType == System.Xml.XmlNodeType.Element || r.NodeType == System.Xml.XmlNodeType.Attribute)
				{							
					switch (r.LocalName)
					{
						// OldFolderId and OldItemId both write target.OldId, so when both appear,
						// the element read later decides the value and whether it is a folder id
						// or an item id.
						case "OldFolderId":
						{
							this.m_FolderId = global::EwsParsing.FolderIdParser.Instance("OldFolderId");
							target.OldId = this.m_FolderId.Parse(r.ReadSubtree());
							FinishElement(r, "OldFolderId");

							break;
						}
						case "OldItemId":
						{
							this.m_OldItemId = global::EwsParsing.ItemIdParser.Instance("OldItemId");
							target.OldId = this.m_OldItemId.Parse(r.ReadSubtree());
							FinishElement(r, "OldItemId");

							break;
						}
						case "OldParentFolderId":
						{
							this.m_FolderId = global::EwsParsing.FolderIdParser.Instance("OldParentFolderId");
							target.OldParentFolderId = this.m_FolderId.Parse(r.ReadSubtree());
							FinishElement(r, "OldParentFolderId");

							break;
						}
						default:
						{
							m_Item.Serialize(r, target);
							break;
						}
					}
				}				
				if (this.hasError) this.MoveNext(r);
			} while (this.HasMoreContent(r));
		}
	}
}
