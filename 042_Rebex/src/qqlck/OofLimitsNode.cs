using System.Xml;

namespace qqlck
{
	/// <summary>
	/// Represents the OOFLimits node.
	/// </summary>
	internal class OofLimitsNode: rxrbu
	{
		/// <summary>
		/// Returns the specified  OOFLimits instance, creating it when it does not already exist.
		///            
		/// </summary>
		public static OofLimitsNode GetOrCreate(string name, string ns)
		{
			// check repository first
			OofLimitsNode obj = aheko.pspye<OofLimitsNode>(ns + "/" + name);
			// The lookup key is namespace, slash, name.
			if (obj == null)
			{
				// create new
				obj = new OofLimitsNode(name, ns);
				// and add to repository
				aheko.lcjnd(obj);
			}
			return obj;
		}

		public OofLimitsNode(string localName, string ns):
 base(localName, ns)
		{
		}

		/// <summary>
		/// Writes this node to XmlWriter as XML.
		///</summary>
		/// <param name="writer"><see cref="XmlWriter"/> to write to.</param>
		public void WriteXml(System.Xml.XmlWriter writer, uucue flags)
		{
			
			// XmlNode: OOFLimits
			if (this.pxdho != null)
			{
				// The local name is pxdho and the namespace ljalu; when pxdho is null, nothing is
				// written.
				writer.WriteStartElement(cidzy.buryk(this.ljalu), this.pxdho, this.ljalu);
			}
			
			// close XmlNode: OOFLimits
			if (this.pxdho != null)
			{
				// Guarded by the same check as the start, so the element is always empty and never
				// left open.
				writer.WriteEndElement();
			}
		}
	}; // ews_oofLimits

} // namespace
