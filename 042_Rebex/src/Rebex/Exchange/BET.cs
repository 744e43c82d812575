/*
 * Turns a ZJW value into XML on an XmlWriter. It writes an optional element of its own, then its
 * children in a fixed order: the UZE base content, Traversal, FolderShape, one page view,
 * Restriction and a ParentFolderIds list. Each child is handed to its own writer type, which is
 * fetched through that type's YB. YB asks HO.Q for a writer under the key namespace + "/" +
 * element name and builds one only when none comes back. A writer whose element name is null skips
 * its own start and end tags, so its content lands inside the caller's open element.
 */
namespace Rebex.Exchange
{
    using System;
    using System.Xml;

    /// <summary>
    /// Represents 'FindFolderType' complex type.
	/// </summary>
	internal class BET : UTE<ZJW>
    {
		/// <summary>
		/// Built in the constructor with a null element name, so for any element name given to this
		/// writer the base content is written once, right after the start tag.
		/// </summary>
		private UZE baseWriter;
		private IZE folderShapeWriter;
		/// <summary>
		/// The page-view writer fields are set only when FY has that exact type, so at most one of
		/// the two is set for a given call.
		/// </summary>
		private PZE fractionalPageViewWriter;
		private NZE indexedPageViewWriter;
		private IBE restrictionWriter;
		private LJE folderIdWriter;
		private CJE distinguishedFolderIdWriter;

		public BET(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseWriter = Rebex.Exchange.UZE.YB(null, xmlNamespace);
		}

		public static BET YB(string elementName, string xmlNamespace)
		{
			// A null element name adds nothing to the string, so YB(null, ns) looks up the key ns
			// + "/".
			BET instance = HO.Q<BET>(xmlNamespace + "/" + elementName);
			if(instance == null)
			{
				instance = new BET(elementName, xmlNamespace);
				// On a miss the new writer is passed to HO.M before it is returned, and the same
				// key is used for HO.Q and for construction.
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, ZJW value)
		{
			// write start tag
			if(this.ElementName != null)
			{
				// The prefix comes from OTE.KV for this writer's namespace, while the list
				// wrappers below hard-code the prefix "m".
				writer.WriteStartElement(Rebex.Exchange.OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			baseWriter.JB(writer, value);
			// Traversal is written whatever its value, unlike the null-checked children after it,
			// and it comes before them in the output.
			ValueWriter.J(writer, (System.Enum)value.OL, "Traversal", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.J);
			if(value.LY != null)
			{
				folderShapeWriter = IZE.YB("FolderShape", "http://schemas.microsoft.com/exchange/services/2006/messages");
				folderShapeWriter.JB(writer, value.LY);
			}
			if(value.FY != null)
			{
				// This compares exact runtime types, so a FY of a type derived from KEW or VEW
				// matches neither branch and no page view is written.
				if(value.FY.GetType() == typeof(KEW))
				{
					fractionalPageViewWriter = PZE.YB("FractionalPageFolderView", "http://schemas.microsoft.com/exchange/services/2006/messages");
					fractionalPageViewWriter.JB(writer, (KEW)value.FY);
				}
				if(value.FY.GetType() == typeof(VEW))
				{
					indexedPageViewWriter = NZE.YB("IndexedPageFolderView", "http://schemas.microsoft.com/exchange/services/2006/messages");
					indexedPageViewWriter.JB(writer, (VEW)value.FY);
				}
			}
			if(value.NL != null)
			{
				restrictionWriter = IBE.YB("Restriction", "http://schemas.microsoft.com/exchange/services/2006/messages");
				restrictionWriter.JB(writer, value.NL);
			}
			if(value.VL != null)
			{
    				// A null list leaves out ParentFolderIds entirely, while an empty list still
    				// writes an empty ParentFolderIds element.
    				writer.WriteStartElement("m", "ParentFolderIds", "http://schemas.microsoft.com/exchange/services/2006/messages");{
				// A null entry throws NullReferenceException on GetType, and an entry that is
				// neither BCT nor RCT writes nothing. The output keeps list order.
				foreach (MCT item in value.VL)
				{
					if(item.GetType() == typeof(BCT)) {
						folderIdWriter = LJE.YB("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types"); 
					    folderIdWriter.JB(writer, (BCT)item);
					}
					if(item.GetType() == typeof(RCT)) {
						distinguishedFolderIdWriter = CJE.YB("DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types"); 
					    distinguishedFolderIdWriter.JB(writer, (RCT)item);
					}
				}
				}
				// This closes ParentFolderIds, which must happen before the writer's own end tag
				// so the nesting stays balanced.
				writer.WriteEndElement(); // ParentFolderIds				
			}	
			// write end tag
			if(this.ElementName != null)
			{
				// The same null check as the start tag, so a writer with no element name opens and
				// closes nothing.
				writer.WriteEndElement();
			}
		}

	}
}
