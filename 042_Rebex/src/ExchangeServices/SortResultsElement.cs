/*
 * Writes the field that EWS results are sorted by into XML, optionally inside a wrapper element
 * named by simpleType. GetInstance looks up an element in ElementRegistry and creates and
 * registers one if none is found. Write then checks the runtime type of FieldURIName and hands the
 * value to the matching field element's writer.
 */
namespace ExchangeServices
{
	using System.Xml;

	/// <summary>
	/// Represents the field by which the results of an EWS service operation are sorted.
	/// </summary>
	internal class SortResultsElement : XmlElementBase
    {
		/// <summary>
		/// Only Write sets these fields, replacing the matching one on each call.
		/// </summary>
		private IndexedFieldURIElement indexedNamespace;
		private ExtendedFieldURIElement extendedNamespace;
		private FieldURIElement uriNamespace;

		/// <summary>
		/// Return an instance from the given name
		/// </summary>
		public static SortResultsElement GetInstance(string innerNamespace, string baseNamespace)
		{
			// The registry key is the base namespace, a slash, then the inner name, so "ns" and
			// "Sort" give "ns/Sort".
			SortResultsElement o = (SortResultsElement)ElementRegistry.Find<SortResultsElement>(baseNamespace + "/" + innerNamespace);
			if (o == null)
			{
				o = new SortResultsElement(innerNamespace, baseNamespace);
				ElementRegistry.Register(o);
			}
			return o;
		}

		/// <summary>
		/// Constructor 
		/// </summary>
		public SortResultsElement(string innerNamespace, string baseNamespace)
			:base (innerNamespace, baseNamespace)
		{
		}

        /// <summary>
        /// Write the object to the XML writer
        /// </summary>
        public void Write(System.Xml.XmlWriter writer, SortField value)
		{
			// A wrapper is opened only when simpleType is set; otherwise the field element goes
			// straight into the writer's current element.
			if (this.simpleType != null)
			{
				writer.WriteStartElement(NamespaceHelper.Prefix(this.NamespaceValue), this.simpleType, NamespaceValue);
			}

			// A null FieldURIName writes no field element, only the wrapper if there is one.
			if(value.FieldURIName != null)
            {
				// GetType checks for an exact type, so a subclass of any of these three types
				// matches no branch and nothing is written.
				if (value.FieldURIName.GetType() == typeof(IndexedFieldURI))
				{
					indexedNamespace = IndexedFieldURIElement.GetInstance("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					indexedNamespace.Write(writer, (IndexedFieldURI)(object)value.FieldURIName);
				}

				if (value.FieldURIName.GetType() == typeof(ExtendedFieldURI))
				{
					extendedNamespace = ExtendedFieldURIElement.GetInstance("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedNamespace.Write(writer, (ExtendedFieldURI)(object)value.FieldURIName);
				}

				if (value.FieldURIName.GetType() == typeof(FieldURI))
				{
					uriNamespace = FieldURIElement.GetInstance("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					uriNamespace.Write(writer, (FieldURI)(object)value.FieldURIName);
				}
			}
			// Closes the wrapper under the same condition that opened it, keeping start and end
			// elements paired.
			if (this.simpleType != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
