namespace juwep
{
	using System.Xml;
	
	/// <summary>
	/// Specifies last call or oof settings.
	/// </summary>
	internal class LastCallOrOofSettings: pzohv
	{
	    
	    /// <summary>
	    /// Returns an instance of <see cref="LastCallOrOofSettings"/> class, generated for given parameters.
	    /// </summary>
	    public static LastCallOrOofSettings GetInstance(string localName, string namespaceUri)
	    {
	        // The lookup key joins namespace and local name with a slash, so "urn:a" and "B" give
	        // "urn:a/B".
	        LastCallOrOofSettings instance = pzfkm.jkqwm<LastCallOrOofSettings>(namespaceUri + "/" + localName);
	        if (instance == null)
	        {
	            // A new instance is built only when the lookup returns null.
	            instance = new LastCallOrOofSettings(localName, namespaceUri);
	            pzfkm.svsks(instance);
	        }
	
	        return instance;
	    }
	
		public LastCallOrOofSettings(string localName, string namespaceUri): base(localName, namespaceUri)
		{
		}
		

		/// <summary>
		/// Serializes the data using the specified XmlWriter.
		/// </summary>
		/// <param name="writer">The XmlWriter used to write the data.</param>
		/// <param name="level">The level of serialization.</param>
		public void Serialize(System.Xml.XmlWriter writer, fkhnf level)
		{
			if (nulir != null)
			{
				writer.WriteStartElement(rkyfx.eqczd(aofhb), nulir, aofhb);
			
			}
			// Same check as the start tag, so the writer's elements stay balanced.
			if (nulir != null)
				writer.WriteEndElement();
		}
	
	}

}
