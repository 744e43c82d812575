/*
 * Writes an RJW value: an optional element of its own, the UZE base content, then a FolderChanges
 * list. Every entry in that list is written by the FZE writer as a FolderChange element.
 */
namespace Rebex.Exchange
{
    using System.Xml;

    /// <summary>
    /// Represents the update folder request with its folder changes.
	/// </summary>
	internal class GET : UTE<RJW>
    {
		private UZE baseWriter;
		private FZE folderChangeWriter;

		public GET(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseWriter = Rebex.Exchange.UZE.YB(null, xmlNamespace);
		}

		public static GET YB(string elementName, string xmlNamespace)
		{
			GET instance = HO.Q<GET>(xmlNamespace + "/" + elementName);
			if(instance == null)
			{
				instance = new GET(elementName, xmlNamespace);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, RJW value)
		{
			// write start tag
			if(this.ElementName != null)
			{
				writer.WriteStartElement(Rebex.Exchange.OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			baseWriter.JB(writer, value);
			if(value.TC != null)
			{
    				// A null TC leaves out FolderChanges, while an empty TC writes an empty
    				// FolderChanges element.
    				writer.WriteStartElement("m", "FolderChanges", "http://schemas.microsoft.com/exchange/services/2006/messages");{
				foreach (IVW item in value.TC)
				{
					// There is no type check, so each IVW entry goes to FZE, and the output keeps
					// list order.
					folderChangeWriter = FZE.YB("FolderChange", "http://schemas.microsoft.com/exchange/services/2006/types");
					folderChangeWriter.JB(writer, item);
				}
				}
				writer.WriteEndElement(); // FolderChanges				
			}	
			// write end tag
			if(this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}

	}
}
