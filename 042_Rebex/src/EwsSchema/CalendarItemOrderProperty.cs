/*
 * Serializes a calendar item order value to XML. Write optionally opens a wrapper element, then
 * picks one of three cached field-URI writers by the exact runtime type of the value's Path, and
 * closes the wrapper. Instances come from GetInstance, which reuses one cached per namespace and
 * name.
 */
using System.Xml;
using Rebex.Net;

namespace EwsSchema
{
	/// <summary>
	/// Represents XMLElement of type &quot;CalendarItemOrder&quot;.
	/// </summary>
	internal class CalendarItemOrderProperty : ElementProperty
	{
		/// <summary>
		/// Write reassigns these fields on each call before using them.
		/// </summary>
		private IndexedFieldUriProperty indexedFieldUri; // .IndexedFieldURI
		private ExtendedFieldUriProperty extendedFieldUri; // .ExtendedFieldURI
		private FieldUriProperty fieldUri; // .FieldURI

		/// <summary>
		/// Gets an instance of the <see cref="CalendarItemOrderProperty"/> class for named element with the given namespace.
		/// </summary>
		public static CalendarItemOrderProperty GetInstance(string name, string ns)
		{
			// The cache key joins namespace and name with a slash, so the same name under two
			// namespaces yields two instances.
			CalendarItemOrderProperty result = PropertyCache.Get<CalendarItemOrderProperty>(ns + "/" + name);
			if (result == null)
			{
				result = new CalendarItemOrderProperty(name, ns);
				PropertyCache.Register(result);
			}
			return result;
		}
		public CalendarItemOrderProperty(string name, string ns) : base(name, ns)
		{
		}
		public void Write(XmlWriter xw, CalendarItemOrderValue val)
		{
			// With a null element name, the path child is written straight into the current
			// element, unwrapped.
			if (this.ElementName != null)
				xw.WriteStartElement(XmlPrefixes.GetPrefix(this.ElementNamespace), this.ElementName, this.ElementNamespace);
			if (val.Path != null)
			{
				// The comparison is by exact type, so an instance of a subclass matches no branch
				// and no path element is written.
				if (val.Path.GetType() == typeof(IndexedFieldUri))
				{
					this.indexedFieldUri = IndexedFieldUriProperty.GetInstance("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.indexedFieldUri.Write(xw, (IndexedFieldUri)(object)val.Path);
				}
				if (val.Path.GetType() == typeof(ExtendedFieldUri))
				{
					this.extendedFieldUri = ExtendedFieldUriProperty.GetInstance("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.extendedFieldUri.Write(xw, (ExtendedFieldUri)(object)val.Path);
				}
				if (val.Path.GetType() == typeof(FieldUri))
				{
					this.fieldUri = FieldUriProperty.GetInstance("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.fieldUri.Write(xw, (FieldUri)(object)val.Path);
				}
			}
			// This repeats the start condition so start and end elements stay balanced.
			if (this.ElementName != null) xw.WriteEndElement();
		}
	} // class
} // namespace
