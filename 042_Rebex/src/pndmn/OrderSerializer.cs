/*
 * Writes the enum field zkazg of a paerp as an Order element in the Exchange Web Services types
 * namespace, optionally inside a wrapper element. GetInstance returns the instance found under the
 * key ns + "/" + name, creating and registering one if none exists.
 */
using System;
using System.Xml;

namespace pndmn
{
	/// <summary>
	/// ews.Order
	/// </summary>
	internal class OrderSerializer : fpmpq
	{
		public static OrderSerializer GetInstance(string name, string ns)
		{
			OrderSerializer serializer = kelvn.aocue<OrderSerializer>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new OrderSerializer(name, ns);
				kelvn.oxhkp(serializer);
			}
			return serializer;
		}

		public OrderSerializer(string name, string ns) : base(name, ns)
		{
		}

		public void Write(XmlWriter writer, paerp value)
		{
			// The wrapper start and end are guarded by the same null check, so the two calls stay
			// balanced.
			if (iejdl != null)
			{
				writer.WriteStartElement(cvjkz.wwnjj(rrfkv), iejdl, rrfkv);
			}
			awbry.wvwwx(writer, (Enum)(object)value.zkazg, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", mnazj.ocgff);
			if (iejdl != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
