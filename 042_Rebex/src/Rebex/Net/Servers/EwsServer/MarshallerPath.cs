/*
 * Writes an EWS path element to XML by wrapping the path's single item in an IndexedFieldURI,
 * ExtendedFieldURI or FieldURI child, chosen by the item's exact runtime type. Instances come from
 * a shared cache keyed by namespace and element name. Each child is written by a cached marshaller
 * for that element.
 */
using System.Xml;
using Rebex.Net.Servers.Imap;

namespace Rebex.Net.Servers.EwsServer
{
	/// <summary>
	/// Performs folder path element marshalling.
	/// </summary>
	internal class MarshallerPath : MarshallerBase
	{
		private MarshallerIndexedFieldURIType m_MarshallerIndexedFieldURIType;
		private MarshallerExtendedFieldURIType m_MarshallerExtendedFieldURIType;
		private MarshallerFieldURIType m_MarshallerFieldURIType;

		/// <summary>
		/// Gets cached instance of this class.
		/// </summary>
		public static MarshallerPath GetInstance(string elementName, string elementNamespace)
		{
			// The key joins namespace and name with a slash, so the namespace "ns" and the element
			// "Path" give "ns/Path". Repeated calls with the same pair return the same instance.
			MarshallerPath marshaller = MarshallerCache.GetCached<MarshallerPath>(elementNamespace + '/' + elementName);
			if (marshaller == null)
			{
				marshaller = new MarshallerPath(elementName, elementNamespace);
				MarshallerCache.Add(marshaller);
			}

			return marshaller;
		}

		public MarshallerPath(string elementName, string elementNamespace): base (elementName, elementNamespace)
		{
		}

		/// <summary>
		/// Marshals specified object to specified XmlWriter.
		/// </summary>
		/// <param name="writer"></param>
		/// <param name="value"></param>
		public void MarshalObject(XmlWriter writer, PathToElementType value)
		{
			// A null elementName writes no wrapper, so the child goes straight into the writer's
			// current element. The matching end call below is skipped too, which keeps start and
			// end tags balanced.
			if (elementName != null)
			{
				writer.WriteStartElement(Util.GetNamespacePrefix(elementNamespace), elementName, elementNamespace);
			}

			// A null item leaves the wrapper empty.
			if (value.Item != null)
			{
				// The types are compared exactly, so a subclass of any of these three types
				// matches no branch and nothing is written for it.
				if (value.Item.GetType() == typeof(PathToIndexedFieldType))
				{
					m_MarshallerIndexedFieldURIType = MarshallerIndexedFieldURIType.GetInstance("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					m_MarshallerIndexedFieldURIType.MarshalObject(writer, (PathToIndexedFieldType)value.Item);
				}

				if (value.Item.GetType() == typeof(PathToExtendedFieldType))
				{
					m_MarshallerExtendedFieldURIType = MarshallerExtendedFieldURIType.GetInstance("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					m_MarshallerExtendedFieldURIType.MarshalObject(writer, (PathToExtendedFieldType)value.Item);
				}

				if (value.Item.GetType() == typeof(PathToUnindexedFieldType))
				{
					m_MarshallerFieldURIType = MarshallerFieldURIType.GetInstance("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					m_MarshallerFieldURIType.MarshalObject(writer, (PathToUnindexedFieldType)value.Item);
				}
			}

			if (elementName != null)
			{
				writer.WriteEndElement();
			}
		}

	}
}
