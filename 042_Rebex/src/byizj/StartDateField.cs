/*
 * Returns one cached StartDateField per namespace and name pair, creating and registering it on a
 * miss, and writes its content through a helper under the StartDate element name, optionally
 * wrapped in an outer element.
 */
namespace byizj
{
	using System.Xml;
	
	using Rebex;
	using Rebex.Net;
	using Rebex.Mail;

	internal class StartDateField : jqsqg
	{
		public static StartDateField GetOrCreate(string name, string namespaceUri)
		{
			// The lookup key joins namespace and name with a slash, so "ns" and "Start" give
			// "ns/Start".
			StartDateField field = nloyz.qscxq<StartDateField>((namespaceUri + "/" + name));
			
			if (field == null)
			{
				field = new StartDateField(name, namespaceUri);
				nloyz.tfbhr(field);
			}
			
			return field;
		}

		public StartDateField(string name, string namespaceUri) : base(name,namespaceUri)
		{

		}

		public void Write(XmlWriter writer, menms context)
		{
			// The outer element opens only when kwhil is set, and the matching check below closes
			// it under the same condition, keeping start and end balanced.
			if (this.kwhil != null)
			{
				writer.WriteStartElement
				(
					this.kmlgl.lcngx(this.csynu),
					this.kwhil,
					this.csynu
				);
			}

			this.jjcjd.jktys(writer, context.rdexb, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", this.hgdpg.vldru); 

			if (this.kwhil != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
