/*
 * Defines EWS message serializers: a generic base that checks an object's runtime type before
 * passing it to a typed SerializeValue, and a plain serializer that writes an empty element. The
 * plain serializer is obtained through a shared cache keyed by namespace and name, so the first
 * request creates and stores it and later requests reuse it.
 */
using Rebex.Mail.Ews;
using Rebex.Net;
using System;
using System.Xml;
using Rebex;

#pragma warning disable 1591 // Missing XML comment for publicly visible types or members

namespace Rebex.Mail.Ews.Serialization
{
	#region EwsMessageSerializer<T>

	// serializer classes need not be directly exposed
	// internal serializer abstract base class (internal parameterized EWS message serializer class)
	internal abstract class EwsMessageSerializer<T> : EwsSerializer
	{
		public override void Serialize(System.Xml.XmlWriter writer, object instance)
		{
			// The match must be exact, so a subclass of T is rejected along with unrelated types.
			if (instance.GetType() != typeof(T))
			{
				throw new ArgumentException(TextUtil.Format("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()), "instance");
			}

			this.SerializeValue(writer, (T)instance);
		}

		public abstract void SerializeValue(System.Xml.XmlWriter writer, T value);

		public EwsMessageSerializer(string elementName, string elementNamespace) : base(elementName, elementNamespace)
		{
		}
	}
	#endregion

	#region EwsMessageSerializer
	
	// internal EWS message de/serializer class
	internal class EwsMessageSerializer : EwsSerializer
	{
		public void WriteElement(XmlWriter writer, EwsElement ewsElement)
		{
			// Both checks use the same condition, so either a start and end pair is written or
			// nothing at all.
			if (ElementName != null)
				writer.WriteStartElement(XmlNamespaces.GetPrefix(ElementNamespace), ElementName, ElementNamespace);

			if (ElementName != null)
				writer.WriteEndElement();
		}

		public static EwsMessageSerializer GetSerializer(string elementName, string elementNamespace)
		{
			// The key joins namespace and name with a slash, so namespace "ns" and name "Item"
			// give "ns/Item".
			EwsMessageSerializer serializer = SerializerCache.Find<EwsMessageSerializer>(elementNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new EwsMessageSerializer(elementName, elementNamespace);
				SerializerCache.Add(serializer);
			}

			return serializer;
		}

		public EwsMessageSerializer(string elementName, string elementNamespace) : base(elementName, elementNamespace) { }
	}

	#endregion
}

#pragma warning restore 1591 // Missing XML comment for publicly visible types or members
