/*
 * Writes a UJW value: an optional element of its own, the UZE base content, DeleteType, which is
 * always written, then a FolderIds list. Each entry is routed by exact runtime type to the
 * DistinguishedFolderId or FolderId writer.
 */
namespace Rebex.Exchange
{
    using System;
    using System.Xml;

    /// <summary>
    /// Represents 'DeleteFolderType' complex type.
	/// </summary>
	internal class MET : UTE<UJW>
    {
		private UZE baseWriter;
		private CJE distinguishedFolderIdWriter;
		private LJE folderIdWriter;

		public MET(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseWriter = Rebex.Exchange.UZE.YB(null, xmlNamespace);
		}

		public static MET YB(string elementName, string xmlNamespace)
		{
			MET instance = HO.Q<MET>(xmlNamespace + "/" + elementName);
			if(instance == null)
			{
				instance = new MET(elementName, xmlNamespace);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, UJW value)
		{
			// write start tag
			if(this.ElementName != null)
			{
				writer.WriteStartElement(Rebex.Exchange.OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			baseWriter.JB(writer, value);
			// DeleteType has no flag guarding it, so it is written even when CG holds the enum's
			// default value.
			ValueWriter.J(writer, (System.Enum)value.CG, "DeleteType", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.J);
			if(value.DT != null)
			{
    				writer.WriteStartElement("m", "FolderIds", "http://schemas.microsoft.com/exchange/services/2006/messages");{
				foreach (MCT item in value.DT)
				{
					// Testing RCT before BCT does not change the output order, because each entry
					// matches at most one exact type and entries are written in list order.
					if(item.GetType() == typeof(RCT)) {
						distinguishedFolderIdWriter = CJE.YB("DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types"); 
					    distinguishedFolderIdWriter.JB(writer, (RCT)item);
					}
					if(item.GetType() == typeof(BCT)) {
						folderIdWriter = LJE.YB("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types"); 
					    folderIdWriter.JB(writer, (BCT)item);
					}
				}
				}
				// This closes FolderIds, which must happen before the writer's own end tag.
				writer.WriteEndElement(); // FolderIds				
			}	
			// write end tag
			if(this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}

	}
}
