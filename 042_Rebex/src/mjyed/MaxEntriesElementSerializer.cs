/*
 * Writes a wrapper element that may hold a MaxEntriesReturned child in the Exchange types
 * namespace, and keeps one shared serializer for each namespace and name.
 */
namespace mjyed
{
    using System.Xml;
    using Rebex.Net;
    
    /// <summary>
    /// Specifies how many instances of the item are allowed within the search scope of a search. 
    /// </summary>
    internal class MaxEntriesElementSerializer : uibwq
    {
	#region Static

		public static MaxEntriesElementSerializer GetOrRegister(string name, string ns)
		{
			MaxEntriesElementSerializer ib = jjwvp.ztpsx<MaxEntriesElementSerializer>(ns + "/" + name);
			if (ib == null)
			{
				ib = new MaxEntriesElementSerializer(name, ns);
			    jjwvp.acpkk(ib);
			}
			return ib;
		}

	#endregion

		public MaxEntriesElementSerializer(string name, string ns) : base(name, ns) { }

		public void Serialize(XmlWriter writer, kackl value)
		{
			// Without a prefix no wrapper is written, so the child goes into whatever element the
			// writer has open.
			if (this.Prefix != null)
			{
				writer.WriteStartElement(ntysc.uubdq(m_ns), this.Prefix, m_ns);
			}
			// The child is written only when value.anxud is true; otherwise the wrapper stays
			// empty.
			if (value.anxud)
			{
				qnrhf.eibtc(writer, value.zzuas, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", oxguk.tjxhl);
			}
			if (this.Prefix != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
