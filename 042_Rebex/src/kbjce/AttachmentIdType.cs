using System.Xml;

namespace kbjce
{
	internal class AttachmentIdType : nltzg
	{
		/// <summary>
		/// Returns the <see cref="AttachmentIdType" /> instance registered for the specified name in the specified namespace, creating and registering a new one if none exists yet.
		/// </summary>
		/// <param name="name">Node name (case sensitive).</param>
		/// <param name="ns">Node namespace.</param>
		/// <returns>The registered <see cref="AttachmentIdType" /> instance.</returns>
		public static AttachmentIdType GetOrCreate(string name, string ns)
		{
			// The lookup key joins namespace and name with "/", so ns "urn:a" and name "Id" give
			// "urn:a/Id". Names differing only in case get separate instances.
			AttachmentIdType result = dzjac.majdu<AttachmentIdType>(ns + "/" + name);
			if (result == null)
			{
				result = new AttachmentIdType(name, ns);
				dzjac.xfabu(result);
			}
			return result;
		}

		public AttachmentIdType(string name, string ns) : base(name, ns)
		{
		}

		/// <summary>
		/// Serializes object to the specified <see cref="XmlWriter" />.
		/// </summary>
		/// <param name="writer">XML writer to write object to.</param>
		/// <param name="table">An instance of <see cref="jqahg" /> (as provided by the table serialize method).</param>
		public void Write(XmlWriter writer, jqahg table)
		{
			// Start and end share one null test, so an opened element is always closed. When rxhhw
			// is null, nothing is written.
			if (rxhhw != null)
				writer.WriteStartElement(ksoji.xfymx(drwie), rxhhw, drwie);
			if (rxhhw != null)
				writer.WriteEndElement();
		}
	}
}
