/*
 * Writes an SJW value. After the optional element of its own and the UZE base content comes an
 * optional ParentFolderId. Then comes a RelativeFolderPath list whose entries are routed by exact
 * runtime type to one of five folder writers: CalendarFolder, Folder, TasksFolder, ContactsFolder
 * or SearchFolder. Entries are written in list order, and an entry that matches none of the types
 * is skipped.
 */
namespace Rebex.Exchange
{
    using System.Xml;

    /// <summary>
    /// Represents a parent folder id together with a relative folder path.
	/// </summary>
	internal class LET : UTE<SJW>
    {
		private UZE baseWriter;
		private UHE targetFolderWriter;
		private GBE calendarFolderWriter;
		private RBE folderWriter;
		private PBE tasksFolderWriter;
		private BBE contactsFolderWriter;
		private NBE searchFolderWriter;

		public LET(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseWriter = Rebex.Exchange.UZE.YB(null, xmlNamespace);
		}

		public static LET YB(string elementName, string xmlNamespace)
		{
			LET instance = HO.Q<LET>(xmlNamespace + "/" + elementName);
			if(instance == null)
			{
				instance = new LET(elementName, xmlNamespace);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, SJW value)
		{
			// write start tag
			if(this.ElementName != null)
			{
				writer.WriteStartElement(Rebex.Exchange.OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			baseWriter.JB(writer, value);
			if(value.IL != null)
			{
				// ParentFolderId is written through the UHE writer only when IL is not null.
				targetFolderWriter = UHE.YB("ParentFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				targetFolderWriter.JB(writer, value.IL);
			}
			if(value.EC != null)
			{
    				// A null EC leaves out RelativeFolderPath, while an empty EC writes an empty
    				// RelativeFolderPath element.
    				writer.WriteStartElement("m", "RelativeFolderPath", "http://schemas.microsoft.com/exchange/services/2006/messages");{
				foreach (MNT item in value.EC)
				{
					// The branches compare exact runtime types, so an entry of a type derived from
					// one of them matches no branch. A null entry throws NullReferenceException on
					// GetType.
					if(item.GetType() == typeof(BNT)) {
						calendarFolderWriter = GBE.YB("CalendarFolder", "http://schemas.microsoft.com/exchange/services/2006/types"); 
					    calendarFolderWriter.JB(writer, (BNT)item);
					}
					if(item.GetType() == typeof(ZNT)) {
						folderWriter = RBE.YB("Folder", "http://schemas.microsoft.com/exchange/services/2006/types"); 
					    folderWriter.JB(writer, (ZNT)item);
					}
					if(item.GetType() == typeof(ANT)) {
						tasksFolderWriter = PBE.YB("TasksFolder", "http://schemas.microsoft.com/exchange/services/2006/types"); 
					    tasksFolderWriter.JB(writer, (ANT)item);
					}
					if(item.GetType() == typeof(INT)) {
						contactsFolderWriter = BBE.YB("ContactsFolder", "http://schemas.microsoft.com/exchange/services/2006/types"); 
					    contactsFolderWriter.JB(writer, (INT)item);
					}
					if(item.GetType() == typeof(ONT)) {
						searchFolderWriter = NBE.YB("SearchFolder", "http://schemas.microsoft.com/exchange/services/2006/types"); 
					    searchFolderWriter.JB(writer, (ONT)item);
					}
				}
				}
				writer.WriteEndElement(); // RelativeFolderPath				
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
