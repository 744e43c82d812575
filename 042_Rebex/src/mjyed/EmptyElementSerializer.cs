/*
 * Writes an XML element with no content under the serializer's namespace prefix, and keeps one
 * shared serializer for each namespace and name.
 */
namespace mjyed
{
    using System.Xml;
    using Rebex.Net;
    
    internal class EmptyElementSerializer : uibwq
    {
	#region Static

		public static EmptyElementSerializer GetOrRegister(string name, string ns)
		{
			// The lookup key is the namespace, a slash, then the name; on a miss a new instance is
			// registered so later calls reuse it.
			EmptyElementSerializer ib = jjwvp.ztpsx<EmptyElementSerializer>(ns + "/" + name);
			if (ib == null)
			{
				ib = new EmptyElementSerializer(name, ns);
			    jjwvp.acpkk(ib);
			}
			return ib;
		}

	#endregion

		public EmptyElementSerializer(string name, string ns) : base(name, ns) { }

		public void Serialize(XmlWriter writer, wbcqa value)
		{
			if (this.Prefix != null)
			{
				writer.WriteStartElement(ntysc.uubdq(m_ns), this.Prefix, m_ns);
			}
			if (this.Prefix != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
