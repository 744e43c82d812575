using System.Xml;

namespace sihpa
{
#pragma warning disable 1591

	internal class PropertyUriElement : eqyxi
	{
		/// <summary>
		/// Returns the cached instance of <see cref="PropertyUriElement"/> class,
		/// or creates, caches and returns a new one.
		/// </summary>
		public static PropertyUriElement GetOrCreate(string propertyUri, string value)
		{
			// The cache key puts the value before the URI, so value "a" with URI "b" gives key
			// "a/b"; callers passing the same pair share one instance.
			PropertyUriElement obj = fntwl.ixnks<PropertyUriElement>(value + "/" + propertyUri);
			if (obj == null)
			{
				obj = new PropertyUriElement(propertyUri, value);
				fntwl.aqnmg(obj);
			}
			return obj;
		}
		/// <summary>
		/// Initializes a new instance of the PropertyUriElement class with the value 
		/// assigned to the URI and Value properties.
		/// </summary>
		/// <param name="value">Property value</param>
		/// <param name="propertyUri">Property URI</param>
		public PropertyUriElement(string propertyUri, string value) : base(propertyUri, value)
		{
		}

		/// <summary>
		/// Method serializes -- saves the value of the <see cref="PropertyUriElement"/> into a 
		/// XmlWriter object.
		/// </summary>
		public void WriteTo(XmlWriter writer, bzzzl providerInfo)
		{
			if (coivz != null)
			{
				writer.WriteStartElement(xgugs.wcstj(nkopq), coivz, nkopq);
			}

			// This must match the check above, so an end tag is written only after a start tag.
			// When coivz is null, nothing is written.
			if (coivz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
#pragma warning restore 1591
}
