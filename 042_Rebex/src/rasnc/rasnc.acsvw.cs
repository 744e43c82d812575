/*
 * Returns one shared instance per namespace and name pair, and writes a value as a Format element
 * in the Exchange types namespace, optionally inside a wrapper element.
 */
namespace rasnc
{
	using System.Security;
	using System.Xml;
	using Rebex;
	using Rebex.Net;
	using Rebex.IO;

	#nullable disable

	internal class acsvw : xmckb
	{

		public static acsvw upqsk(string name, string ns)
		{
			string key = ns + "/" + name;
			// The lookup key joins the namespace and name with a slash.
			acsvw result = ciatp.rnkkh<acsvw>(key);
			if (result == null)
			{
				result = new acsvw(name, ns);
				ciatp.tfkpi(result);
			}
			return result;
		}

		public acsvw(string name, string ns) : base(name, ns)
		{
		}

		public void vgndg(XmlWriter writer, qalcf value)
		{
			// The start element is written only when kplmf is set, so the matching end element
			// below must check the same condition.
			if ((kplmf != null))
			{
				writer.WriteStartElement(illbb.iaqrm(emarv), kplmf, emarv);
			}
			honyy.spcoh(writer, value.lrhoi, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", rjpid.xozuu);
			if ((kplmf != null))
			{
				writer.WriteEndElement();
			}
		}
	}
}
