/*
 * Writes an IJW value. It puts out an optional element of its own and the UZE base content, then
 * DeleteType and DeleteSubFolders, which are always written, then a FolderIds list. Each folder id
 * is routed by exact runtime type to the FolderId or DistinguishedFolderId writer, and entries of
 * any other type are skipped.
 */
namespace Rebex.Exchange
{
    using System;
    using System.Xml;

    /// <summary>
    /// Represents 'EmptyFolderType' complex type.
	/// </summary>
	internal class FET : UTE<IJW>
    {
		private UZE baseWriter;
		private LJE folderIdWriter;
		private CJE distinguishedFolderIdWriter;

		public FET(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseWriter = Rebex.Exchange.UZE.YB(null, xmlNamespace);
		}

		public static FET YB(string elementName, string xmlNamespace)
		{
			FET instance = HO.Q<FET>(xmlNamespace + "/" + elementName);
			if(instance == null)
			{
				instance = new FET(elementName, xmlNamespace);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, IJW value)
		{
			// write start tag
			if(this.ElementName != null)
			{
				writer.WriteStartElement(Rebex.Exchange.OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			baseWriter.JB(writer, value);
			// DeleteType and DeleteSubFolders have no flag guarding them, so both are always
			// written and DeleteType comes first.
			ValueWriter.J(writer, (System.Enum)value.CG, "DeleteType", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.J);
			ValueWriter.J(writer, value.WC, "DeleteSubFolders", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.J);
			if(value.DT != null)
			{
    				// A null DT leaves out FolderIds, while an empty DT still writes an empty
    				// FolderIds element.
    				writer.WriteStartElement("m", "FolderIds", "http://schemas.microsoft.com/exchange/services/2006/messages");{
				foreach (MCT item in value.DT)
				{
					// At most one branch can match an entry because the two exact types differ. A
					// null entry throws on GetType.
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
				writer.WriteEndElement(); // FolderIds				
			}	
			// write end tag
			if(this.ElementName != null)
			{
				// This closes the element opened under the same ElementName check.
				writer.WriteEndElement();
			}
		}

	}
}
