/*
 * Writes a VKW value whose D field holds one state definition. It dispatches on D's exact runtime
 * type to RIE, PIE or SIE, which name the element DeleteFromFolderStateDefinition,
 * DeletedOccurrenceStateDefinition or LocationBasedStateDefinition. All three use BIE as their
 * base writer.
 */
using System.Xml;

using Rebex.Net;
using Rebex.Mail;

using Rebex;

namespace Rebex.Exchange
{
	// StateDefinitionType
	internal class NIE : UTE<VKW>
	{
		private RIE deleteFromFolderWriter;
		private PIE deletedOccurrenceWriter;
		private SIE locationBasedWriter;
		public NIE(string path, string ns)
			: base(path, ns)
		{
		}

		public static NIE YB(string path, string ns)
		{
			NIE instance = HO.Q<NIE>(ns + "/" + path);
			if (instance == null)
			{
				instance = new NIE(path, ns);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, VKW value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			// A null D gives only the optional wrapper. A D of any other exact type, including a
			// subclass of OOT, KKW or AOT, writes nothing inside it.
			if (value.D != null)
			{
				if (value.D.GetType() == typeof(OOT))
				{
					deleteFromFolderWriter = RIE.YB("DeleteFromFolderStateDefinition", "http://schemas.microsoft.com/exchange/services/2006/types");
					deleteFromFolderWriter.JB(writer, (OOT)value.D);
				}
				if (value.D.GetType() == typeof(KKW))
				{
					deletedOccurrenceWriter = PIE.YB("DeletedOccurrenceStateDefinition", "http://schemas.microsoft.com/exchange/services/2006/types");
					deletedOccurrenceWriter.JB(writer, (KKW)value.D);
				}
				if (value.D.GetType() == typeof(AOT))
				{
					locationBasedWriter = SIE.YB("LocationBasedStateDefinition", "http://schemas.microsoft.com/exchange/services/2006/types");
					locationBasedWriter.JB(writer, (AOT)value.D);
				}
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
