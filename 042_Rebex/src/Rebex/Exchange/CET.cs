/*
 * Writes a PJW value: an optional element of its own, the UZE base content, an optional
 * ToFolderId, then a FolderIds list. Each folder id goes to the FolderId or DistinguishedFolderId
 * writer according to its exact runtime type. HET and RENLAVEL build CET with a null element name,
 * so this content is written straight into their elements.
 */
namespace Rebex.Exchange
{
    using System.Xml;

    /// <summary>
    /// Represents the base move/copy folder type (target folder and folder ids).
	/// </summary>
	internal class CET : UTE<PJW>
    {
		/// <summary>
		/// Base writer built with a null element name, so its content is written with no tag of its
		/// own, ahead of ToFolderId.
		/// </summary>
		private UZE baseWriter;
		private UHE targetFolderWriter;
		private LJE folderIdWriter;
		private CJE distinguishedFolderIdWriter;

		public CET(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseWriter = Rebex.Exchange.UZE.YB(null, xmlNamespace);
		}

		public static CET YB(string elementName, string xmlNamespace)
		{
			// The key is namespace + "/" + element name, which is ns + "/" when HET or RENLAVEL
			// ask for the nameless instance.
			CET instance = HO.Q<CET>(xmlNamespace + "/" + elementName);
			if(instance == null)
			{
				instance = new CET(elementName, xmlNamespace);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, PJW value)
		{
			// write start tag
			if(this.ElementName != null)
			{
				writer.WriteStartElement(Rebex.Exchange.OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			baseWriter.JB(writer, value);
			// ToFolderId is left out when YG is null, and nothing else in this method depends on
			// it.
			if(value.YG != null)
			{
				targetFolderWriter = UHE.YB("ToFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				targetFolderWriter.JB(writer, value.YG);
			}
			if(value.DT != null)
			{
    				// A null DT leaves out FolderIds, while an empty DT writes an empty FolderIds
    				// element.
    				writer.WriteStartElement("m", "FolderIds", "http://schemas.microsoft.com/exchange/services/2006/messages");{
				foreach (MCT item in value.DT)
				{
					// Exact type matches only: a derived id type or an unknown MCT is skipped, and
					// a null entry throws on GetType.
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
				// This end tag is paired with the start tag by the same ElementName check.
				writer.WriteEndElement();
			}
		}

	}
}
