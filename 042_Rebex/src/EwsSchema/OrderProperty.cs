using System.Xml;
using Rebex.Net;

namespace EwsSchema
{
	/// <summary>
	/// Represents XMLElement of type &quot;Order&quot;.
	/// </summary>
	internal class OrderProperty : ElementProperty
	{
		/// <summary>
		/// Gets an instance of the <see cref="OrderProperty"/> class for named element with the given namespace.
		/// </summary>
		public static OrderProperty GetInstance(string name, string ns)
		{
			// One shared instance per namespace and name pair, cached under ns + "/" + name.
			OrderProperty result = PropertyCache.Get<OrderProperty>(ns + "/" + name);
			if (result == null)
			{
				result = new OrderProperty(name, ns);
				PropertyCache.Register(result);
			}
			return result;
		}
		public OrderProperty(string name, string ns) : base(name, ns)
		{
		}
		public void Write(XmlWriter xw, OrderValue val)
		{
			// Without an element name, the Order attribute goes straight onto the current element,
			// unwrapped.
			if (this.ElementName != null)
				xw.WriteStartElement(XmlPrefixes.GetPrefix(this.ElementNamespace), this.ElementName, this.ElementNamespace);
			XmlValueWriter.WriteEnum(xw, val.Order, "Order",
				"http://schemas.microsoft.com/exchange/services/2006/types",
				XmlValueKind.Attribute);
			if (this.ElementName != null) xw.WriteEndElement();
		}
	} // class
} // namespace
