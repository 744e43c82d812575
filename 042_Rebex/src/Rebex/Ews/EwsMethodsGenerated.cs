/*
 * Serializes two EWS query parts, a sort direction and a field path, to XML. Each serializer is
 * cached per name and namespace through RelClassStorage. When the serializer has a schema name,
 * its output is wrapped in that element. PathToElement passes its item on to one of three
 * field-URI serializers.
 */
using System.Xml;

namespace Rebex.Ews
{
	#region OrderedBy

	internal class Order : TypeBase {
		/// <summary>
		/// The cache key is namespace, slash, then name: "Order" in namespace "X" is stored as
		/// "X/Order". Repeated calls with the same pair return the same instance.
		/// </summary>
		public static Order GetThis(string n, string ns)
		{
			Order result = RelClassStorage.GetThis<Order>(ns + "/" + n);
			if (result == null){
				result = new Order(n, ns);
				RelClassStorage.PutThis(result);
			}
			return result;
		}
		 public Order(string n, string ns):base(n, ns)
		 {
		 }

		/// <summary>
		/// The sort direction is written as an "Order" attribute, so it lands on the wrapper
		/// element when one was opened.
		/// </summary>
		public void Serialize(XmlWriter writer, OrderedBy o) {
			if (_schemaObjectName != null) {
				writer.WriteStartElement(XmlPrefixes.GetPrefix(_schemaObjectNamespaceURI), _schemaObjectName, _schemaObjectNamespaceURI);
			}
			EnumSerializer.WriteAttribute(writer, o.Order, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", EnumInfo.SortDirection);
			if (_schemaObjectName != null) {
				writer.WriteEndElement();
			}
		}

		
		}

	#endregion

	#region PathToElement

	internal class PathToElement : TypeBase {

		IndexedFieldURITypeIndexedFieldURIType _indexedFieldURI;
		ExtendedFieldURITypeExtendedFieldURIType _extendedFieldURI;
		FieldURITypeFieldURIType _fieldURI;

		public static PathToElement GetThis(string n, string ns)
		{
			PathToElement result = RelClassStorage.GetThis<PathToElement>(ns + "/" + n);
			if (result == null){
				result = new PathToElement(n, ns);
				RelClassStorage.PutThis(result);
			}
			return result;
		}
		 public PathToElement(string n, string ns):base(n, ns)
		 {
		 }
		/// <summary>
		/// A null Item writes only the wrapper, or nothing at all when there is no schema name.
		/// </summary>
		public void Serialize(XmlWriter writer, PathToElementType path) {
			if (_schemaObjectName != null) {
				writer.WriteStartElement(XmlPrefixes.GetPrefix(_schemaObjectNamespaceURI), _schemaObjectName, _schemaObjectNamespaceURI);
			}
			if (path.Item != null)
			{
				// GetType() must equal the type exactly, so an item of a derived type matches no
				// branch and writes nothing.
				if (path.Item.GetType()==typeof (IndexedFieldURITypeIndexedFieldURIType))
				{
					_indexedFieldURI = IndexedFieldURITypeIndexedFieldURIType.GetThis("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					_indexedFieldURI.Serialize(writer, (IndexedFieldURITypeIndexedFieldURIType) path.Item);
				}
				if (path.Item.GetType()==typeof (ExtendedFieldURITypeExtendedFieldURIType))
				{
					_extendedFieldURI = ExtendedFieldURITypeExtendedFieldURIType.GetThis("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					_extendedFieldURI.Serialize(writer, (ExtendedFieldURITypeExtendedFieldURIType) path.Item);
				}
				if (path.Item.GetType()==typeof (FieldURITypeFieldURIType))
				{
					_fieldURI = FieldURITypeFieldURIType.GetThis("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					_fieldURI.Serialize(writer, (FieldURITypeFieldURIType) path.Item);
				}
			}

			if (_schemaObjectName != null) {
				writer.WriteEndElement();
			}
		}

		}

	#endregion
}
