namespace Rebex.Net.Servers.EwsServer
{
	using System.Xml;
	using Rebex.Net.Servers.Imap;

	/// <summary>
	/// Performs sort order marshalling.
	/// </summary>
	internal class MarshallerOrder : MarshallerBase
	{
		/// <summary>
		/// Gets cached instance of this class.
		/// </summary>
		public static MarshallerOrder GetInstance(string elementName, string elementNamespace)
		{
			// The cache key is namespace, '/', then name. A null name adds nothing, so the key
			// then ends in '/'.
			MarshallerOrder marshaller = MarshallerCache.GetCached<MarshallerOrder>(elementNamespace + '/' + elementName);
			if (marshaller == null)
			{
				marshaller = new MarshallerOrder(elementName, elementNamespace);
				MarshallerCache.Add(marshaller);
			}

			return marshaller;
		}

		public MarshallerOrder(string elementName, string elementNamespace): base (elementName, elementNamespace)
		{
		}

		/// <summary>
		/// Marshals specified object to specified XmlWriter.
		/// </summary>
		/// <param name="writer"></param>
		/// <param name="value"></param>
		public void MarshalObject(XmlWriter writer, SortResultsType value)
		{
			// With a null element name, Order is written straight into the caller's open element,
			// with no wrapper.
			if (elementName != null)
			{
				writer.WriteStartElement(Util.GetNamespacePrefix(elementNamespace), elementName, elementNamespace);
			}

			XmlHelper.WriteEnumElement(writer, value.Order, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", SortResultsTypeOrderNames.Ascending);

			if (elementName != null)
			{
				writer.WriteEndElement();
			}
		}

	}

}
