/*
 * Serializes two EWS types to XML through serializers cached per namespace and name. GetInstance
 * looks up the key urn + "/" + name in TypeBuilder and creates and registers a serializer only on
 * a miss, so repeated calls with the same pair reuse one object. Each WriteElement wraps its
 * content in an element named _soapName only when that name is non-null.
 */
using System.Xml;

namespace Rebex.Net.Ews {
	internal class BasePagingTypeSerializer : BaseTypeSerializer {

		public static BasePagingTypeSerializer GetInstance(string name, string urn) {
			BasePagingTypeSerializer instance = TypeBuilder.GetInstance<BasePagingTypeSerializer>(urn + "/" + name);
			if (instance == null) {
				instance = new BasePagingTypeSerializer(name, urn);
				TypeBuilder.AddInstance(instance);
			}
			return instance;
		}
		
		public BasePagingTypeSerializer(string name, string urn) : base(name, urn) { }

		public void WriteElement(XmlWriter writer, BasePagingType value) {
			if (_soapName != null) writer.WriteStartElement(_schema.GetXmlPrefix(_targetNamespace), _soapName, _targetNamespace);
			// The count is written only when its Specified flag is set, so an unset limit emits no
			// element rather than a zero.
			if (value.MaxEntriesReturnedSpecified) XmlMapping.WriteElement(writer, value.MaxEntriesReturned, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Int);
			if (_soapName != null) writer.WriteEndElement();
		}
	}

	internal class EmptyTypeSerializer : BaseTypeSerializer {

		public static EmptyTypeSerializer GetInstance(string name, string urn) {
			EmptyTypeSerializer instance = TypeBuilder.GetInstance<EmptyTypeSerializer>(urn + "/" + name);
			if (instance == null) {
				instance = new EmptyTypeSerializer(name, urn);
				TypeBuilder.AddInstance(instance);
			}
			return instance;
		}
		
		public EmptyTypeSerializer(string name, string urn) : base(name, urn) { }

		public void WriteElement(XmlWriter writer, EmptyType value) {
			// The type has no content, so the output is one empty element, or nothing when
			// _soapName is null.
			if (_soapName != null) writer.WriteStartElement(_schema.GetXmlPrefix(_targetNamespace), _soapName, _targetNamespace);
			if (_soapName != null) writer.WriteEndElement();
		}
	}

}
