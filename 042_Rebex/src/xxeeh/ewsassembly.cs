namespace xxeeh
{
	using System;
	using System.Collections.Generic;
	using System.Xml;

	/// <summary>
	/// Provides serialization and deserialization functions for <see cref="T:xxeeh.obujj" /> values.
	/// </summary>
	internal class ItemQueryTraversalTypeSerializer
	{
		/// <summary>
		/// The match is exact and case-sensitive. Null, empty or unknown text throws
		/// InvalidOperationException naming the raw value.
		/// </summary>
		public static obujj Deserialize(string value)
		{
			if (value == "Shallow")
			{
				return obujj.cgwvb;
			}
			if (value == "SoftDeleted")
			{
				return obujj.lcarr;
			}
			if (value == "Associated")
			{
				return obujj.uuvpb;
			}
			throw new InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'ItemQueryTraversalType'.", value));
		}
	}


	/// <summary>
	/// Provides serialization and deserialization functions for <see cref="T:xxeeh.agnsh" /> values.
	/// </summary>
	internal class CalendarItemCreateOrDeleteOperationTypeSerializer
	{
		public static agnsh Deserialize(string value)
		{
			if (value == "SendToNone")
			{
				return agnsh.tbjfn;
			}
			if (value == "SendOnlyToAll")
			{
				return agnsh.hlhwl;
			}
			if (value == "SendToAllAndSaveCopy")
			{
				return agnsh.dpvwx;
			}
			throw new InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'CalendarItemCreateOrDeleteOperationType'.", value));
		}
	}


	/// <summary>
	/// Provides serialization and deserialization functions for <see cref="T:xxeeh.srhwu" /> values.
	/// </summary>
	internal class AffectedTaskOccurrencesTypeSerializer
	{
		public static srhwu Deserialize(string value)
		{
			if (value == "AllOccurrences")
			{
				return srhwu.ipota;
			}
			if (value == "SpecifiedOccurrenceOnly")
			{
				return srhwu.wtvtj;
			}
			throw new InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'AffectedTaskOccurrencesType'.", value));
		}
	}


	/// <summary>
	/// Provides serialization and deserialization functions for <see cref="T:xxeeh.grkfj" /> values.
	/// </summary>
	internal class ConflictResolutionTypeSerializer
	{
		public static grkfj Deserialize(string value)
		{
			if (value == "NeverOverwrite")
			{
				return grkfj.aoute;
			}
			if (value == "AutoResolve")
			{
				return grkfj.mmidg;
			}
			if (value == "AlwaysOverwrite")
			{
				return grkfj.uuvsd;
			}
			throw new InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'ConflictResolutionType'.", value));
		}
	}


	/// <summary>
	/// Provides serialization and deserialization functions for <see cref="T:xxeeh.gkwtx" /> values.
	/// </summary>
	internal class MessageDispositionTypeSerializer
	{
		public static gkwtx Deserialize(string value)
		{
			if (value == "SaveOnly")
			{
				return gkwtx.lecqv;
			}
			if (value == "SendOnly")
			{
				return gkwtx.yqrha;
			}
			if (value == "SendAndSaveCopy")
			{
				return gkwtx.nnkpi;
			}
			throw new InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'MessageDispositionType'.", value));
		}
	}


	/// <summary>
	/// Provides serialization and deserialization functions for <see cref="T:xxeeh.fcfkc" /> values.
	/// </summary>
	internal class CalendarItemUpdateOperationTypeSerializer
	{
		/// <summary>
		/// This accepts the two "Changed" modes that the create and delete parser rejects.
		/// </summary>
		public static fcfkc Deserialize(string value)
		{
			if (value == "SendToNone")
			{
				return fcfkc.mmvsj;
			}
			if (value == "SendOnlyToAll")
			{
				return fcfkc.lxpwl;
			}
			if (value == "SendOnlyToChanged")
			{
				return fcfkc.kozlw;
			}
			if (value == "SendToAllAndSaveCopy")
			{
				return fcfkc.dgswl;
			}
			if (value == "SendToChangedAndSaveCopy")
			{
				return fcfkc.uoabt;
			}
			throw new InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'CalendarItemUpdateOperationType'.", value));
		}
	}


	/// <summary>
	/// Provides serialization and deserialization functions for <see cref="T:xxeeh.achmm" /> values.
	/// </summary>
	internal class FolderQueryTraversalTypeSerializer
	{
		/// <summary>
		/// Unlike the item traversal parser, this one accepts "Deep" and rejects "Associated".
		/// </summary>
		public static achmm Deserialize(string value)
		{
			if (value == "Shallow")
			{
				return achmm.oanvp;
			}
			if (value == "Deep")
			{
				return achmm.psufg;
			}
			if (value == "SoftDeleted")
			{
				return achmm.fybim;
			}
			throw new InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'FolderQueryTraversalType'.", value));
		}
	}


	/// <summary>
	/// Provides serialization and deserialization functions for <see cref="T:xxeeh.trqnp" /> values.
	/// </summary>
	internal class ExchangeVersionTypeSerializer
	{
		/// <summary>
		/// Only these seven exact version names are accepted. Any other text, including a version
		/// written in a different case or format, throws.
		/// </summary>
		public static trqnp Deserialize(string value)
		{
			switch (value)
			{
			case "Exchange2007":
				return trqnp.deaxe;
			case "Exchange2007_SP1":
				return trqnp.dmypr;
			case "Exchange2010":
				return trqnp.gzewh;
			case "Exchange2010_SP1":
				return trqnp.djnvz;
			case "Exchange2010_SP2":
				return trqnp.jazsf;
			case "Exchange2013":
				return trqnp.ygxnm;
			case "Exchange2013_SP1":
				return trqnp.oslnx;
			default:
				throw new InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'ExchangeVersionType'.", value));
			}
		}
	}
}

namespace xxeeh
{
	using System;
	using System.Collections.Generic;
	using System.Xml;

	/// <summary>
	/// Provides base class for EWS object serializers.
	/// </summary>
	internal class EwsSerializer
	{
		private string elementName;
		private string xmlNamespace;
		private XmlValueSerializer valueSerializer;

		/// <summary>
		/// Gets XML element name that will be used by the serializer elements serialized by this instance of the serializer.
		/// </summary>
		public string ElementName
		{
			get
			{
				return elementName;
			}
			private set
			{
				elementName = value;
			}
		}

		/// <summary>
		/// Gets XML namespace that will be used by the serializer elements serialized by this instance of the serializer.
		/// If null, default namespace (specified by the schema) will be used.
		/// </summary>
		public string XmlNamespace
		{
			get
			{
				return xmlNamespace;
			}
			private set
			{
				xmlNamespace = value;
			}
		}

		/// <summary>
		/// Gets instance of <see cref="T:xxeeh.XmlValueSerializer" /> used by this serializer.
		/// </summary>
		protected XmlValueSerializer ValueSerializer
		{
			get
			{
				return valueSerializer;
			}
			private set
			{
				valueSerializer = value;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="EwsSerializer" /> class.
		/// </summary>
		/// <param name="elementName">XML element name that will be used by the serializer elements serialized by this instance of the serializer.</param>
		/// <param name="xmlNamespace">XML namespace that will be used by the serializer elements serialized by this instance of the serializer. If null, default namespace (specified by the schema) will be used.</param>
		public EwsSerializer(string elementName, string xmlNamespace)
		{
			ValueSerializer = new XmlValueSerializer();
			ElementName = elementName;
			XmlNamespace = xmlNamespace;
		}
	}


	/// <summary>
	/// Provides standardized hooks for an implementation of serializers for the XML data format.
	/// </summary>
	internal class XmlValueSerializer
	{
		/// <summary>
		/// Serializes the specified value into the specified XML writer.
		/// </summary>
		/// <param name="writer">XML writer where the specified data will be serialized into.</param>
		/// <param name="data">Data that will be serialized.</param>
		public void WriteValue(XmlWriter writer, string data)
		{
			writer.WriteValue(data);
		}

		/// <summary>
		/// Serializes the specified value into the specified XML writer.
		/// </summary>
		/// <param name="writer">XML writer where the specified data will be serialized into.</param>
		/// <param name="data">Data that will be serialized.</param>
		/// <param name="elementName">XML element name that will be used by this serializer.</param>
		/// <param name="xmlNamespace">XML namespace that will be used by this serializer. If null, default namespace (specified by the schema) will be used.</param>
		/// <param name="serializationFormat">Specifies the format of serialization for the XML data. This setting determines how the data is serialized.</param>
		public void WriteInt32(XmlWriter writer, int data, string elementName, string xmlNamespace, psgpe serializationFormat)
		{
			WriteStart(writer, elementName, xmlNamespace, serializationFormat);
			writer.WriteValue(data);
			WriteEnd(writer, serializationFormat);
		}

		/// <summary>
		/// Serializes the specified value into the specified XML writer.
		/// </summary>
		/// <param name="writer">XML writer where the specified data will be serialized into.</param>
		/// <param name="data">Data that will be serialized.</param>
		/// <param name="elementName">XML element name that will be used by this serializer.</param>
		/// <param name="xmlNamespace">XML namespace that will be used by this serializer. If null, default namespace (specified by the schema) will be used.</param>
		/// <param name="serializationFormat">Specifies the format of serialization for the XML data. This setting determines how the data is serialized.</param>
		public void WriteInt64(XmlWriter writer, long data, string elementName, string xmlNamespace, psgpe serializationFormat)
		{
			WriteStart(writer, elementName, xmlNamespace, serializationFormat);
			writer.WriteValue(data);
			WriteEnd(writer, serializationFormat);
		}

		/// <summary>
		/// Serializes the specified value into the specified XML writer.
		/// </summary>
		/// <param name="writer">XML writer where the specified data will be serialized into.</param>
		/// <param name="data">Data that will be serialized.</param>
		/// <param name="elementName">XML element name that will be used by this serializer.</param>
		/// <param name="xmlNamespace">XML namespace that will be used by this serializer. If null, default namespace (specified by the schema) will be used.</param>
		/// <param name="serializationFormat">Specifies the format of serialization for the XML data. This setting determines how the data is serialized.</param>
		internal void WriteDouble(XmlWriter writer, double data, string elementName, string xmlNamespace, psgpe serializationFormat)
		{
			WriteStart(writer, elementName, xmlNamespace, serializationFormat);
			writer.WriteValue(data);
			WriteEnd(writer, serializationFormat);
		}

		/// <summary>
		/// Serializes the specified value into the specified XML writer.
		/// </summary>
		/// <param name="writer">XML writer where the specified data will be serialized into.</param>
		/// <param name="data">Data that will be serialized.</param>
		/// <param name="elementName">XML element name that will be used by this serializer.</param>
		/// <param name="xmlNamespace">XML namespace that will be used by this serializer. If null, default namespace (specified by the schema) will be used.</param>
		/// <param name="serializationFormat">Specifies the format of serialization for the XML data. This setting determines how the data is serialized.</param>
		public void WriteBoolean(XmlWriter writer, bool data, string elementName, string xmlNamespace, psgpe serializationFormat)
		{
			WriteStart(writer, elementName, xmlNamespace, serializationFormat);
			writer.WriteValue(data);
			WriteEnd(writer, serializationFormat);
		}

		/// <summary>
		/// Serializes the specified value into the specified XML writer.
		/// </summary>
		/// <param name="writer">XML writer where the specified data will be serialized into.</param>
		/// <param name="data">Data that will be serialized.</param>
		/// <param name="elementName">XML element name that will be used by this serializer.</param>
		/// <param name="xmlNamespace">XML namespace that will be used by this serializer. If null, default namespace (specified by the schema) will be used.</param>
		/// <param name="serializationFormat">Specifies the format of serialization for the XML data. This setting determines how the data is serialized.</param>
		public void WriteDateTime(XmlWriter writer, DateTime data, string elementName, string xmlNamespace, psgpe serializationFormat)
		{
			WriteStart(writer, elementName, xmlNamespace, serializationFormat);
			// Local mode converts the value to local time and writes it with the machine's UTC
			// offset. For example, 10:00 UTC on a machine at UTC+2 becomes 12:00 with a +02:00
			// suffix.
			string value = XmlConvert.ToString(data, XmlDateTimeSerializationMode.Local);
			writer.WriteValue(value);
			WriteEnd(writer, serializationFormat);
		}

		/// <summary>
		/// Serializes the specified value into the specified XML writer.
		/// Nothing is written when the value is null.
		/// </summary>
		/// <param name="writer">XML writer where the specified data will be serialized into.</param>
		/// <param name="data">Data that will be serialized.</param>
		/// <param name="elementName">XML element name that will be used by this serializer.</param>
		/// <param name="xmlNamespace">XML namespace that will be used by this serializer. If null, default namespace (specified by the schema) will be used.</param>
		/// <param name="serializationFormat">Specifies the format of serialization for the XML data. This setting determines how the data is serialized.</param>
		public void WriteString(XmlWriter writer, string data, string elementName, string xmlNamespace, psgpe serializationFormat)
		{
			// A null string writes no element at all, while an empty string still writes an empty
			// element.
			if (data == null)
			{
				return;
			}
			WriteStart(writer, elementName, xmlNamespace, serializationFormat);
			writer.WriteValue(data);
			WriteEnd(writer, serializationFormat);
		}

		/// <summary>
		/// Serializes the specified value into the specified XML writer.
		/// Nothing is written when the value is null or empty.
		/// </summary>
		/// <param name="writer">XML writer where the specified data will be serialized into.</param>
		/// <param name="data">Data that will be serialized.</param>
		/// <param name="elementName">XML element name that will be used by this serializer.</param>
		/// <param name="xmlNamespace">XML namespace that will be used by this serializer. If null, default namespace (specified by the schema) will be used.</param>
		/// <param name="serializationFormat">Specifies the format of serialization for the XML data. This setting determines how the data is serialized.</param>
		public void WriteBytes(XmlWriter writer, byte[] data, string elementName, string xmlNamespace, psgpe serializationFormat)
		{
			// An empty array is treated like null and no element is written, so a reader cannot
			// tell an empty greeting from a missing one.
			if (data == null || data.Length == 0)
			{
				return;
			}
			WriteStart(writer, elementName, xmlNamespace, serializationFormat);
			writer.WriteBase64(data, 0, data.Length);
			WriteEnd(writer, serializationFormat);
		}

		/// <summary>
		/// Serializes the specified value into the specified XML writer.
		/// </summary>
		/// <param name="writer">XML writer where the specified data will be serialized into.</param>
		/// <param name="data">Data that will be serialized.</param>
		/// <param name="elementName">XML element name that will be used by this serializer.</param>
		/// <param name="xmlNamespace">XML namespace that will be used by this serializer. If null, default namespace (specified by the schema) will be used.</param>
		/// <param name="serializationFormat">Specifies the format of serialization for the XML data. This setting determines how the data is serialized.</param>
		public void WriteEnum(XmlWriter writer, Enum data, string elementName, string xmlNamespace, psgpe serializationFormat)
		{
			WriteStart(writer, elementName, xmlNamespace, serializationFormat);
			oypec.nfzwd(writer, data);
			WriteEnd(writer, serializationFormat);
		}

		/// <summary>
		/// Generates a 'nil' element.
		/// </summary>
		/// <param name="writer">XML writer where the specified data will be serialized into.</param>
		/// <param name="elementName">XML element name that will be used by this serializer.</param>
		/// <param name="xmlNamespace">XML namespace that will be used by this serializer. If null, default namespace (specified by the schema) will be used.</param>
		/// <param name="serializationFormat">Specifies the format of serialization for the XML data. This setting determines how the data is serialized.</param>
		public void WriteNil(XmlWriter writer, string elementName, string xmlNamespace, psgpe serializationFormat)
		{
			WriteStart(writer, elementName, xmlNamespace, serializationFormat);
			// The xsi:nil attribute must be written right after the element start, before any
			// content, because XmlWriter only accepts attributes while the start tag is still
			// open. This holds when the element format is yshws; in attribute format the nested
			// attribute start comes while one is already open.
			writer.WriteStartAttribute(XmlNamespaces.XsiPrefix, "nil", XmlNamespaces.XsiNamespace);
			writer.WriteValue(true);
			WriteEnd(writer, psgpe.bsajy);
			WriteEnd(writer, serializationFormat);
		}

		private void WriteStart(XmlWriter writer, string elementName, string xmlNamespace, psgpe serializationFormat)
		{
			// The prefix is looked up even when writing an attribute, so the namespace must be
			// registered in either format. An unregistered namespace throws
			// InvalidOperationException before anything is written.
			string prefix = XmlNamespaces.GetPrefix(xmlNamespace);
			if (serializationFormat == psgpe.yshws)
			{
				writer.WriteStartElement(prefix, elementName, xmlNamespace);
			}
			else if (serializationFormat == psgpe.bsajy)
			{
				// Attribute format ignores the prefix and namespace and writes an unqualified
				// attribute, so a namespace passed with it has no effect on the output.
				writer.WriteStartAttribute(elementName);
			}
		}

		private void WriteEnd(XmlWriter writer, psgpe serializationFormat)
		{
			if (serializationFormat == psgpe.yshws)
			{
				writer.WriteEndElement();
			}
			else if (serializationFormat == psgpe.bsajy)
			{
				writer.WriteEndAttribute();
			}
		}
	}


	/// <summary>
	/// Provides XML namespace helpers for EWS serializers.
	/// </summary>
	internal class XmlNamespaces
	{
		/// <summary>
		/// Prefix of a document instance schema XML.
		/// </summary>
		public const string XsiPrefix = "xsi";

		/// <summary>
		/// Prefix of a SOAP XML.
		/// </summary>
		public const string SoapPrefix = "soap";

		/// <summary>
		/// Prefix of an EWS messages XML.
		/// </summary>
		public const string MessagesPrefix = "m";

		/// <summary>
		/// Prefix of an EWS types XML.
		/// </summary>
		public const string TypesPrefix = "t";

		/// <summary>
		/// XML namespace of a document instance schema.
		/// </summary>
		public const string XsiNamespace = "http://www.w3.org/2001/XMLSchema-instance";

		/// <summary>
		/// XML namespace of a SOAP XML.
		/// </summary>
		public const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";

		/// <summary>
		/// XML namespace of an EWS messages XML.
		/// </summary>
		public const string MessagesNamespace = "http://schemas.microsoft.com/exchange/services/2006/messages";

		/// <summary>
		/// XML namespace of an EWS types XML.
		/// </summary>
		public const string TypesNamespace = "http://schemas.microsoft.com/exchange/services/2006/types";
		private static Dictionary<string, string> namespacesByPrefix;
		private static Dictionary<string, string> prefixesByNamespace;

		/// <summary>
		/// The four standard prefixes are registered once, before first use, so that GetPrefix
		/// works for the xsi, soap, messages and types namespaces without any setup by callers.
		/// </summary>
		static XmlNamespaces()
		{
			namespacesByPrefix = new Dictionary<string, string>();
			prefixesByNamespace = new Dictionary<string, string>();
			Register(XsiPrefix, XsiNamespace);
			Register(SoapPrefix, SoapNamespace);
			Register(MessagesPrefix, MessagesNamespace);
			Register(TypesPrefix, TypesNamespace);
		}

		/// <summary>
		/// Registers specified XML namespace and given prefix for serialization.
		/// </summary>
		/// <param name="prefix">Namespace prefix to be used during serialization.</param>
		/// <param name="xmlNamespace">Namespace to be registered for serialization.</param>
		public static void Register(string prefix, string xmlNamespace)
		{
			// If the prefix or the namespace is already registered, Dictionary.Add throws
			// ArgumentException. Adding a prefix to the first map before checking the second can
			// leave the two maps out of step when the second Add throws.
			namespacesByPrefix.Add(prefix, xmlNamespace);
			prefixesByNamespace.Add(xmlNamespace, prefix);
		}

		/// <summary>
		/// Gets XML prefix for specified XML namespace. The namespace must be registered by using the <see cref="Register" /> function (several common namespaces are already registered).
		/// </summary>
		/// <param name="xmlNamespace">XML namespace that belongs to existing aliases table. Must be registered by using the <see cref="Register" /> function first.</param>
		/// <returns>XML prefix for the specified namespace.</returns>
		public static string GetPrefix(string xmlNamespace)
		{
			// A null namespace makes ContainsKey throw ArgumentNullException, so "null means the
			// default namespace" does not apply to prefix lookup.
			if (!prefixesByNamespace.ContainsKey(xmlNamespace))
			{
				throw new InvalidOperationException(ujacn.ovpqj("XML namespace '{0}' is not registered.", xmlNamespace));
			}
			return prefixesByNamespace[xmlNamespace];
		}

		/// <summary>
		/// Gets XML namespace registered for the specified prefix. The prefix must be registered by using the <see cref="Register" /> function (several common namespaces are already registered).
		/// </summary>
		/// <param name="prefix">XML prefix that belongs to existing aliases table. Must be registered by using the <see cref="Register" /> function first.</param>
		/// <returns>XML namespace for the specified prefix.</returns>
		public static string GetNamespace(string prefix)
		{
			if (!namespacesByPrefix.ContainsKey(prefix))
			{
				throw new InvalidOperationException(ujacn.ovpqj("Prefix '{0}' is not registered.", prefix));
			}
			return namespacesByPrefix[prefix];
		}
	}


	/// <summary>
	/// Provides serialization and deserialization functions (serializer) for the <see cref="T:kopnp" /> data type.
	/// </summary>
	internal class TextValueSerializer : sqdeb<kopnp>
	{
		/// <summary>
		/// Gets the instance of this serializer.
		/// </summary>
		/// <param name="elementName">XML element name that will be used by this serializer.</param>
		/// <param name="xmlNamespace">XML namespace that will be used by this serializer.</param>
		/// <returns>Serializer that has the specified element name and namespace.</returns>
		public static TextValueSerializer GetInstance(string elementName, string xmlNamespace)
		{
			// Serializers are cached under the key namespace + "/" + element name. For example,
			// the messages namespace with "ResponseMessage" becomes
			// ".../2006/messages/ResponseMessage". A null element name adds nothing after the
			// slash.
			TextValueSerializer serializer = zisuh.wrqqn<TextValueSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new TextValueSerializer(elementName, xmlNamespace);
				// If two threads both miss the cache, each may build its own instance. The shown
				// code does not lock here.
				zisuh.gbcdu(serializer);
			}
			return serializer;
		}

		public TextValueSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}

		public override void mrrhq(XmlWriter writer, kopnp data)
		{
			// A null element name writes only the inner text, with no wrapping element, so the
			// caller must already have an open element or attribute.
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
			}
			ValueSerializer.WriteValue(writer, data.unuzj);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}


	/// <summary>
	/// Provides serialization and deserialization functions (serializer) for the <see cref="T:mxrxm" /> data type.
	/// </summary>
	internal class ResponseMessageContainerSerializer : sqdeb<mxrxm>
	{
		private ResponseMessageSerializer responseMessageSerializer;

		/// <summary>
		/// Gets the instance of this serializer.
		/// </summary>
		/// <param name="elementName">XML element name that will be used by this serializer.</param>
		/// <param name="xmlNamespace">XML namespace that will be used by this serializer.</param>
		/// <returns>Serializer that has the specified element name and namespace.</returns>
		public static ResponseMessageContainerSerializer GetInstance(string elementName, string xmlNamespace)
		{
			ResponseMessageContainerSerializer serializer = zisuh.wrqqn<ResponseMessageContainerSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new ResponseMessageContainerSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(serializer);
			}
			return serializer;
		}

		public ResponseMessageContainerSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}

		public override void mrrhq(XmlWriter writer, mxrxm data)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
			}
			// When there is no nested response message, only the empty container element is
			// written.
			if (data.ubqbb != null)
			{
				// The nested serializer is looked up again on every call and stored in this field,
				// so the field only holds the instance from the last write.
				responseMessageSerializer = ResponseMessageSerializer.GetInstance("ResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
				responseMessageSerializer.mrrhq(writer, data.ubqbb);
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}


	/// <summary>
	/// Provides serialization and deserialization functions (serializer) for the <see cref="T:sxjim" /> data type.
	/// </summary>
	internal class ResponseMessageSerializer : sqdeb<sxjim>
	{
		private MessageXmlSerializer messageXmlSerializer;

		/// <summary>
		/// Gets the instance of this serializer.
		/// </summary>
		/// <param name="elementName">XML element name that will be used by this serializer.</param>
		/// <param name="xmlNamespace">XML namespace that will be used by this serializer.</param>
		/// <returns>Serializer that has the specified element name and namespace.</returns>
		public static ResponseMessageSerializer GetInstance(string elementName, string xmlNamespace)
		{
			ResponseMessageSerializer serializer = zisuh.wrqqn<ResponseMessageSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new ResponseMessageSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(serializer);
			}
			return serializer;
		}

		public ResponseMessageSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}

		public override void mrrhq(XmlWriter writer, sxjim data)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
			}
			// ResponseClass is written in attribute format, so it has to come first, while the
			// element start tag opened above is still open. Any child element written before it
			// would close the start tag and make the attribute write fail.
			ValueSerializer.WriteEnum(writer, data.nnyei, "ResponseClass", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.bsajy);
			ValueSerializer.WriteString(writer, data.mgvdo, "MessageText", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
			// ResponseCode and DescriptiveLinkKey are written only when their flags are set, so a
			// default or zero value can still be written explicitly.
			if (data.amyts)
			{
				ValueSerializer.WriteString(writer, data.xbpgj, "ResponseCode", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
			}
			if (data.oezmq)
			{
				ValueSerializer.WriteInt32(writer, data.ricjq, "DescriptiveLinkKey", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
			}
			if (data.jezob != null)
			{
				messageXmlSerializer = MessageXmlSerializer.GetInstance("MessageXml", "http://schemas.microsoft.com/exchange/services/2006/messages");
				messageXmlSerializer.mrrhq(writer, data.jezob);
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}


	/// <summary>
	/// Provides serialization and deserialization functions (serializer) for the <see cref="T:ybhtu" /> data type.
	/// </summary>
	internal class MessageXmlSerializer : sqdeb<ybhtu>
	{
		/// <summary>
		/// Gets the instance of this serializer.
		/// </summary>
		/// <param name="elementName">XML element name that will be used by this serializer.</param>
		/// <param name="xmlNamespace">XML namespace that will be used by this serializer.</param>
		/// <returns>Serializer that has the specified element name and namespace.</returns>
		public static MessageXmlSerializer GetInstance(string elementName, string xmlNamespace)
		{
			MessageXmlSerializer serializer = zisuh.wrqqn<MessageXmlSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new MessageXmlSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(serializer);
			}
			return serializer;
		}

		public MessageXmlSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}

		public override void mrrhq(XmlWriter writer, ybhtu data)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
			}
			// Only an empty MessageXml element is ever written; the data passed in is not read.
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}


	/// <summary>
	/// Provides serialization and deserialization functions (serializer) for the <see cref="T:sowgu" /> data type.
	/// </summary>
	internal class UMPropertiesResponseSerializer : sqdeb<sowgu>
	{
		private ResponseMessageSerializer responseMessageSerializer;

		/// <summary>
		/// Gets the instance of this serializer.
		/// </summary>
		/// <param name="elementName">XML element name that will be used by this serializer.</param>
		/// <param name="xmlNamespace">XML namespace that will be used by this serializer.</param>
		/// <returns>Serializer that has the specified element name and namespace.</returns>
		public static UMPropertiesResponseSerializer GetInstance(string elementName, string xmlNamespace)
		{
			UMPropertiesResponseSerializer serializer = zisuh.wrqqn<UMPropertiesResponseSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new UMPropertiesResponseSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(serializer);
			}
			return serializer;
		}

		public UMPropertiesResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			// This passes a null element name, so the nested serializer writes its ResponseClass
			// attribute and child elements straight into this serializer's element instead of
			// wrapping them in a ResponseMessage element. Its registry key is the namespace
			// followed by "/" alone.
			responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, xmlNamespace);
		}

		public override void mrrhq(XmlWriter writer, sowgu data)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
			}
			// This must run first, since it writes the ResponseClass attribute onto the element
			// opened above. The derived fields are written afterwards as child elements, in the
			// order the schema sequence expects.
			responseMessageSerializer.mrrhq(writer, data);
			ValueSerializer.WriteBoolean(writer, data.iibvf, "IsOOF", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
			ValueSerializer.WriteEnum(writer, data.snfzb, "IsTranscriptionEnabledInMailboxConfig", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
			ValueSerializer.WriteBoolean(writer, data.hfmyn, "IsMailboxQuotaExceeded", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
			ValueSerializer.WriteBytes(writer, data.bjzfa, "Greeting", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
			ValueSerializer.WriteString(writer, data.njnaf, "GreetingName", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
			ValueSerializer.WriteBoolean(writer, data.swcyq, "TaskTimedOut", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}


	/// <summary>
	/// Provides serialization and deserialization functions (serializer) for the <see cref="T:jlpmy" /> data type.
	/// </summary>
	internal class ClientIntentResponseSerializer : sqdeb<jlpmy>
	{
		private ResponseMessageSerializer responseMessageSerializer;
		private jxjcj clientIntentSerializer;

		/// <summary>
		/// Gets the instance of this serializer.
		/// </summary>
		/// <param name="elementName">XML element name that will be used by this serializer.</param>
		/// <param name="xmlNamespace">XML namespace that will be used by this serializer.</param>
		/// <returns>Serializer that has the specified element name and namespace.</returns>
		public static ClientIntentResponseSerializer GetInstance(string elementName, string xmlNamespace)
		{
			ClientIntentResponseSerializer serializer = zisuh.wrqqn<ClientIntentResponseSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new ClientIntentResponseSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(serializer);
			}
			return serializer;
		}

		public ClientIntentResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			responseMessageSerializer = ResponseMessageSerializer.GetInstance(null, xmlNamespace);
		}

		public override void mrrhq(XmlWriter writer, jlpmy data)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
			}
			// The shared response fields come first, while the start tag is still open, for the
			// same attribute ordering reason as in the UM properties serializer.
			responseMessageSerializer.mrrhq(writer, data);
			if (data.hfvum != null)
			{
				clientIntentSerializer = jxjcj.xmcom("ClientIntent", "http://schemas.microsoft.com/exchange/services/2006/messages");
				clientIntentSerializer.mrrhq(writer, data.hfvum);
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
