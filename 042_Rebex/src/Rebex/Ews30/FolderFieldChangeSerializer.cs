/*
 * Writes a qkvzw folder change as XML. The change-description content comes first through
 * FolderChangeDescriptionSerializer, then one folder element chosen by the exact runtime type of
 * ecszo among five types. The description serializer is fetched once at construction. Each folder
 * serializer is fetched from its factory during the write that needs it and left in its field.
 * Everything sits inside the zimpc wrapper when zimpc is non-null.
 */
namespace Rebex.Ews30
{
	using System.Xml;
	using System.Xml.Serialization;
	
	
	internal class FolderFieldChangeSerializer : Rebex.Ews30.sqdeb<Rebex.Ews30.qkvzw>
	{
		
		private Rebex.Ews30.FolderChangeDescriptionSerializer folderChangeDescriptionSerializer;
		
		private Rebex.Ews30.bnfiu tasksFolderSerializer;
		
		private Rebex.Ews30.cqorb folderSerializer;
		
		private Rebex.Ews30.jkotg searchFolderSerializer;
		
		private Rebex.Ews30.skigu calendarFolderSerializer;
		
		private Rebex.Ews30.adggt contactsFolderSerializer;
		
		public static FolderFieldChangeSerializer Get(string localName, string xmlNamespace)
		{
			var key = xmlNamespace + "/" + localName;
			var obj = Rebex.Ews30.zisuh.wrqqn<FolderFieldChangeSerializer>(key);
			if (obj == null)
			{
				obj = new FolderFieldChangeSerializer(localName, xmlNamespace);
				Rebex.Ews30.zisuh.gbcdu(obj);
			}

			return obj;
		}

		public FolderFieldChangeSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// Requested with a null local name, so the Get key is the constructor's namespace
			// followed by a lone slash.
			this.folderChangeDescriptionSerializer = Rebex.Ews30.FolderChangeDescriptionSerializer.Get(null, xmlNamespace);
		}

		public override void mrrhq(XmlWriter writer, Rebex.Ews30.qkvzw source)
		{
			if (this.zimpc != null)
			{
				writer.WriteStartElement(Rebex.Ews30.xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			}

			// The whole source is passed on as the description part, so description content always
			// comes before the folder element.
			folderChangeDescriptionSerializer.mrrhq(writer, source);
			if (source.ecszo != null)
			{
				// A null ecszo, or one whose exact type is none of the five listed, writes no
				// folder element; at most one branch can match.
				if (source.ecszo.GetType() == typeof(Rebex.Ews30.rtmre))
				{
					tasksFolderSerializer = Rebex.Ews30.bnfiu.jissu("TasksFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
					tasksFolderSerializer.mrrhq(writer, ((Rebex.Ews30.rtmre)(source.ecszo)));
				}
				if (source.ecszo.GetType() == typeof(Rebex.Ews30.tskyc))
				{
					folderSerializer = Rebex.Ews30.cqorb.qpzfd("Folder", "http://schemas.microsoft.com/exchange/services/2006/types");
					folderSerializer.mrrhq(writer, ((Rebex.Ews30.tskyc)(source.ecszo)));
				}
				if (source.ecszo.GetType() == typeof(Rebex.Ews30.fyrmv))
				{
					searchFolderSerializer = Rebex.Ews30.jkotg.mxsgm("SearchFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
					searchFolderSerializer.mrrhq(writer, ((Rebex.Ews30.fyrmv)(source.ecszo)));
				}
				if (source.ecszo.GetType() == typeof(Rebex.Ews30.nvmir))
				{
					calendarFolderSerializer = Rebex.Ews30.skigu.jhvmf("CalendarFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
					calendarFolderSerializer.mrrhq(writer, ((Rebex.Ews30.nvmir)(source.ecszo)));
				}
				if (source.ecszo.GetType() == typeof(Rebex.Ews30.vldcz))
				{
					contactsFolderSerializer = Rebex.Ews30.adggt.svphj("ContactsFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
					contactsFolderSerializer.mrrhq(writer, ((Rebex.Ews30.vldcz)(source.ecszo)));
				}
			}

			if (this.zimpc != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
