/*
 * Writes a sort direction as EWS XML: Create returns an instance keyed by namespace and name, and
 * Serialize writes the Order value, optionally inside that element.
 */
using System;
using System.Xml;
using Rebex;

namespace Rebex.Mail.Ews
{
#pragma warning disable 1591

	internal class EwsOrder : EwsClass
	{
		public static EwsOrder Create(string name, string ns)
		{
			EwsOrder n = CreatePoolItem<EwsOrder>(ns + "/" + name);
			if (n == null)
			{
				n = new EwsOrder(name, ns);
				FinishCreatePoolItem(n);
			}
			return n;
		}


		public EwsOrder(string name, string ns)
			: base(name, ns)
		{
		}


		public void Serialize(XmlWriter writer, EwsSortDirection order)
		{
			// With a null Name only the inner Order value is written, so the start and end checks
			// must stay paired.
			if (Name != null)
				writer.WriteStartElement(EwsNamespaceHelper.GetPrefix(Namespace), Name, Namespace);

			EwsTypesConvertor.Write(writer, (Enum)order.Order, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", EwsTypesConvertor.EwsOrder_Order);

			if (Name != null)
				writer.WriteEndElement();
		}
	}
}
