namespace ExchangeServices
{
	using System;
	using System.Xml;

	/// <summary>
	/// Represents the sort order element of an EWS request.
	/// </summary>
	/// <para>It consists of XmlElement name and sorting direction</para>
	internal class OrderElement : XmlElementBase
	{
		/// <summary>
		/// Return an instance from the given name
		/// </summary>
		public static OrderElement GetInstance(string innerNamespace, string baseNamespace)
		{
			// Keyed by base namespace, a slash and name; the first request for a pair creates and
			// registers the shared instance.
			OrderElement o = (OrderElement)ElementRegistry.Find<OrderElement>(baseNamespace + "/" + innerNamespace);
			if (o == null)
			{
				o = new OrderElement(innerNamespace, baseNamespace);
				ElementRegistry.Register(o);
			}
			return o;
		}

		/// <summary>
		/// Constructor 
		/// </summary>
		public OrderElement(string innerNamespace, string baseNamespace)
			:base(innerNamespace, baseNamespace)
		{
		}
		public void Write(System.Xml.XmlWriter writer, SortOrder value)
        {
			// The wrapper opens only when simpleType is set, matching the check that closes it.
			if (simpleType != null)
			{
				writer.WriteStartElement(NamespaceHelper.Prefix(NamespaceValue), simpleType, NamespaceValue);
			}
			// value.Value must be an enum, or the cast throws.
			Enums.Write(writer, (Enum)value.Value, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", EnumMaps.SortDirection);
			if (simpleType != null)
			{
				writer.WriteEndElement();
			}
		}
    }

}
