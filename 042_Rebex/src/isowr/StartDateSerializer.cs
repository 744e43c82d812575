namespace isowr
{
	/// <summary>Writes a start date element.</summary>
	internal class StartDateSerializer : muxni
	{
		/// <summary>Returns the cached instance for the given name and namespace, creating it if it does not exist.</summary>
		public static StartDateSerializer GetOrCreate(string name, string namespaceUri)
		{
			// The key joins namespace and name with "/", giving one cached instance per pair.
			StartDateSerializer instance = yfhnt.gxscx<StartDateSerializer>(namespaceUri + "/" + name);
			if (instance == null)
			{
				instance = new StartDateSerializer(name, namespaceUri);
				yfhnt.vaoey(instance);
			}
			return instance;
		}

		/// <summary>Constructs an instance for the given name and namespace.</summary>
		public StartDateSerializer(string name, string namespaceUri)
			: base(name, namespaceUri)
		{
		}

		/// <summary>Writes the given value to the XML writer.</summary>
		public void Write(System.Xml.XmlWriter writer, sysfm value)
		{
			// The wrapper opens only when bmjeo is set; the matching check below keeps elements
			// balanced.
			if (bmjeo != null)
				writer.WriteStartElement(rftrk.xdadz(bsotp), bmjeo, bsotp);

			// The inner element is always StartDate in the types namespace, whatever this
			// instance's name.
			sguic.ccanc(writer, value.qnrcs, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", bfcmd.truya);

			if (bmjeo != null)
				writer.WriteEndElement();
		}
	}
}
