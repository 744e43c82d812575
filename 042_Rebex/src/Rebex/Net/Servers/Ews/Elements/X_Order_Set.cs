/*
 * Writes the descriptor's Order value as an "Order" child in the EWS types namespace, wrapped in
 * this node's element only when a nodeName is set; Instance reuses cached objects.
 */
using System.Xml;

namespace Rebex.Net.Servers.Ews.Elements
{
	internal class X_Order_Set : X_Container
	{
		public static X_Order_Set Instance(string name, string @namespace)
		{
			X_Order_Set ret = ElementCache.FindCachedInstance<X_Order_Set>(@namespace + "/" + name);

			if (ret == null)
			{
				ret = new X_Order_Set(name, @namespace);
				ElementCache.RegisterInstance(ret);
			}

			return ret;
		}

		public X_Order_Set(string name, string @namespace)
			: base(name, @namespace)
		{
		}

		public void On_ElementXML(XmlWriter xw, OrderElementDescriptor element)
		{
			if (this.nodeName != null)
			{
				xw.WriteStartElement(NamespacePrefixes.Resolve(this.nodeNamespace), this.nodeName, this.nodeNamespace);
			}
			// The Order value is written whether or not a wrapper element was opened.
			XmlValueWriter.WriteEnum(xw, element.Order, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", EnumWriteMode.Default);
			if (this.nodeName != null)
			{
				xw.WriteEndElement();
			}
		}
	}
}
