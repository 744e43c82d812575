/*
 * Writes an AJW value: an optional element of its own, the UZE base content, an optional
 * ParentFolderId, then a Folders list. Each folder entry is routed by its exact runtime type to
 * one of five writers: Folder, ContactsFolder, CalendarFolder, SearchFolder or TasksFolder. Output
 * order follows the list, not the order of the type checks.
 */
namespace Rebex.Exchange
{
    using System.Xml;

    /// <summary>
    /// Represents 'CreateFolderType' complex type.
	/// </summary>
	internal class SET : UTE<AJW>
    {
		private UZE baseWriter;
		private UHE targetFolderWriter;
		private RBE folderWriter;
		private BBE contactsFolderWriter;
		private GBE calendarFolderWriter;
		private NBE searchFolderWriter;
		private PBE tasksFolderWriter;

		public SET(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseWriter = Rebex.Exchange.UZE.YB(null, xmlNamespace);
		}

		public static SET YB(string elementName, string xmlNamespace)
		{
			SET instance = HO.Q<SET>(xmlNamespace + "/" + elementName);
			if(instance == null)
			{
				instance = new SET(elementName, xmlNamespace);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, AJW value)
		{
			// write start tag
			if(this.ElementName != null)
			{
				writer.WriteStartElement(Rebex.Exchange.OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			baseWriter.JB(writer, value);
			if(value.IL != null)
			{
				// ParentFolderId is left out when IL is null, and when present it comes before
				// Folders.
				targetFolderWriter = UHE.YB("ParentFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				targetFolderWriter.JB(writer, value.IL);
			}
			if(value.DC != null)
			{
    				// A null DC leaves out Folders, while an empty DC writes an empty Folders
    				// element.
    				writer.WriteStartElement("m", "Folders", "http://schemas.microsoft.com/exchange/services/2006/messages");{
				foreach (MNT item in value.DC)
				{
					// These checks compare exact runtime types, so an entry writes at most one
					// element. An entry whose type is derived from one of these, or is unrelated,
					// writes nothing, and a null entry throws NullReferenceException.
					if(item.GetType() == typeof(ZNT)) {
						folderWriter = RBE.YB("Folder", "http://schemas.microsoft.com/exchange/services/2006/types"); 
					    folderWriter.JB(writer, (ZNT)item);
					}
					if(item.GetType() == typeof(INT)) {
						contactsFolderWriter = BBE.YB("ContactsFolder", "http://schemas.microsoft.com/exchange/services/2006/types"); 
					    contactsFolderWriter.JB(writer, (INT)item);
					}
					if(item.GetType() == typeof(BNT)) {
						calendarFolderWriter = GBE.YB("CalendarFolder", "http://schemas.microsoft.com/exchange/services/2006/types"); 
					    calendarFolderWriter.JB(writer, (BNT)item);
					}
					if(item.GetType() == typeof(ONT)) {
						searchFolderWriter = NBE.YB("SearchFolder", "http://schemas.microsoft.com/exchange/services/2006/types"); 
					    searchFolderWriter.JB(writer, (ONT)item);
					}
					if(item.GetType() == typeof(ANT)) {
						tasksFolderWriter = PBE.YB("TasksFolder", "http://schemas.microsoft.com/exchange/services/2006/types"); 
					    tasksFolderWriter.JB(writer, (ANT)item);
					}
				}
				}
				writer.WriteEndElement(); // Folders				
			}	
			// write end tag
			if(this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}

	}
}
