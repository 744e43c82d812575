namespace Rebex.Exchange
{
    using System.Xml;

    /// <summary>
    /// Represents a folder move/copy request type built on the base move/copy folder type.
	/// </summary>
	internal class HET : UTE<XJW>
    {
		/// <summary>
		/// Holds the shared body writer so this element only adds its own start and end tags.
		/// </summary>
		private CET baseWriter;

		public HET(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseWriter = CET.YB(null, xmlNamespace);
		}

		public static HET YB(string elementName, string xmlNamespace)
		{
			HET instance = HO.Q<HET>(xmlNamespace + "/" + elementName);
			if(instance == null)
			{
				instance = new HET(elementName, xmlNamespace);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, XJW value)
		{
			// write start tag
			if(this.ElementName != null)
			{
				writer.WriteStartElement(Rebex.Exchange.OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			// The body writer was obtained with a null element name, so it writes children only,
			// inside this element.
			baseWriter.JB(writer, (PJW)value);
			// write end tag
			if(this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}

	}
}
