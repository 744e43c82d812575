using System.Xml;

namespace Rebex.Net.Ews
{
	/// <summary>
	/// Represents an Exchange server version information.
	/// </summary>
	internal class ES2ServerVersionInfo : EwsBase
	{
		#region Methods
		public static ES2ServerVersionInfo CreateObject(string nodeName, string ns)
		{
			// The key joins namespace and node name with a slash, so one name under two namespaces
			// gets separate shared instances.
			ES2ServerVersionInfo fa = ObjectRegistry.FindObject<ES2ServerVersionInfo>(ns + "/" + nodeName);
			if (fa == null)
			{
				fa = new ES2ServerVersionInfo(nodeName, ns);
				ObjectRegistry.AddObject(fa);
			}

			return fa;
		}

		/// <param name="nodeName">Specifies the name of the object XML node.</param>
		/// <param name="ns">Specifies the XML namespace of the XML node.</param>
		public ES2ServerVersionInfo(string nodeName, string ns)
			: base(nodeName, ns)
		{ }

		/// <param name="writer">Specifies the instance of the XmlWriter used for writing the XML request.</param>
		/// <param name="options">Specifies additional serialization options.</param>
		public void WriteObjectXml(XmlWriter writer, ES2SerializationOptions options)
		{
			// Both tags test record for null, keeping them paired; when null, nothing is written.
			if (record != null)
				writer.WriteStartElement(qname2.GetXmlNsPrefix(ns), record, ns);


			if (record != null)
				writer.WriteEndElement();
		}
		#endregion
	}
}
