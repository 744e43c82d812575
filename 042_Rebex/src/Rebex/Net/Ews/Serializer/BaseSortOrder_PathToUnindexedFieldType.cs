/*
 * Writes the field path of a sort-order part as EWS XML, picking one of three element serializers
 * by the path's exact runtime type. Instances are shared per namespace and local name through
 * SerializerCache. WriteContentXml wraps its output in the root element only when rootElementName
 * is set.
 */
using System.Xml;

using Rebex.Helpers;
using Rebex.Net;
using Rebex.Net.Servers;

#pragma warning disable 1591

namespace Rebex.Net.EWS.Serializer
{
	/// <summary>
	/// eBaseSortOrder_PathToUnindexedFieldType.
	/// </summary>
	internal class BaseSortOrder_PathToUnindexedFieldType : XmlSchemaComplexType
	{
		/// <summary>
		/// These fields hold the serializer last fetched for each path kind. Each is reassigned
		/// from the cache on every matching write rather than created once.
		/// </summary>
		private ElementSerializer_IndexedFieldURI_map_BaseSortOrder_PathToUnindexedFieldType _serializer_IndexedFieldURI;
		private ElementSerializer_ExtendedFieldURI_map_BaseSortOrder_PathToUnindexedFieldType _serializer_ExtendedFieldURI;
		private ElementSerializer_FieldURI_map_BaseSortOrder_PathToUnindexedFieldType _serializer_FieldURI;

		public static new BaseSortOrder_PathToUnindexedFieldType CreateInstance(string localName, string xmlNamespace)
		{
			// The key is the namespace, a slash and the local name, and a new instance is cached
			// only on a miss.
			BaseSortOrder_PathToUnindexedFieldType instance = SerializerCache.Get<BaseSortOrder_PathToUnindexedFieldType>(xmlNamespace + "/" + localName);
			if (instance == null)
			{
				instance = new BaseSortOrder_PathToUnindexedFieldType(localName, xmlNamespace);
				SerializerCache.Add(instance);
			}
			return instance;
		}

		public BaseSortOrder_PathToUnindexedFieldType(string localName, string xmlNamespace) : base(localName, xmlNamespace)
		{

		}
		///<summary> 
		///Writes the value as XML.
		///</summary>
		///<param name="writer">The XmlWriter instance corresponding to the file being written to.</param>
		///<param name="value">Value to be written.</param>
		public void WriteContentXml(XmlWriter writer, SortOrderPart value)
		{
			if (rootElementName != null)
			{
				writer.WriteStartElement(DataStorage.TranslateToNilText(namespacePrefix), rootElementName, namespacePrefix);
			}

			#pragma warning disable 0618
			// A null FieldURI writes nothing between the wrapper tags, which leaves an empty root
			// element when one is set.
			if (value.FieldURI != null)
			{
				// These checks compare exact types, so a subclass of any of these path types would
				// match none and write nothing. At most one branch runs per call.
				if (value.FieldURI.GetType() == typeof(PathToElementType))
				{
					this._serializer_IndexedFieldURI = ElementSerializer_IndexedFieldURI_map_BaseSortOrder_PathToUnindexedFieldType.CreateInstance("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this._serializer_IndexedFieldURI.WriteContentXml(writer, (PathToElementType)value.FieldURI);
				}

				if (value.FieldURI.GetType() == typeof(PathToExtendedFieldType))
				{
					this._serializer_ExtendedFieldURI = ElementSerializer_ExtendedFieldURI_map_BaseSortOrder_PathToUnindexedFieldType.CreateInstance("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this._serializer_ExtendedFieldURI.WriteContentXml(writer, (PathToExtendedFieldType)value.FieldURI);
				}

				if (value.FieldURI.GetType() == typeof(PathToUnindexedFieldType))
				{
					this._serializer_FieldURI = ElementSerializer_FieldURI_map_BaseSortOrder_PathToUnindexedFieldType.CreateInstance("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this._serializer_FieldURI.WriteContentXml(writer, (PathToUnindexedFieldType)value.FieldURI);
				}
			}
			#pragma warning restore 0618

			if (rootElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
