/*
 * Finds or creates and registers an element by name and provider; its XML writer emits only an
 * optional empty wrapping element and reads nothing from the value.
 */
namespace kjxap
{
	using System.Xml;

	internal class MailboxSyncDataElement : hpfhg
	{
		public static MailboxSyncDataElement GetOrCreate(string provider, string name)
		{
			MailboxSyncDataElement val = gvcrn.widmi<MailboxSyncDataElement>(name + "/" + provider);
			if (val == null)
			{
				val = new MailboxSyncDataElement(provider, name);
				gvcrn.ebonl(val);
			}
			return val;
		}

		public MailboxSyncDataElement(string provider, string name)
			: base(provider, name)
		{
		}

		public void WriteXml(XmlWriter writer, lpfll value)
		{
			// When oixsj is null, this method writes nothing at all.
			if (oixsj != null)
			{
				writer.WriteStartElement(tzlyy.otfnv(neddg), oixsj, neddg);
			}
			if (oixsj != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
