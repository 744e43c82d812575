/*
 * Writes typed objects as XML through XmlWriter. Serializers derive from EwsSerializer<T>, which
 * fixes an element name and namespace at construction and routes untyped calls to a typed
 * Serialize. XmlValueWriter writes single values as either an element or an attribute, depending
 * on a bitfo kind. Every value it writes resolves its namespace to a prefix through the static
 * XmlNamespaces registry. That registry is filled with four prefixes in its static constructor,
 * and an unregistered namespace makes the lookup throw.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using alvodor;

namespace alvodor
{
	/// <summary>
	/// Name and namespace have private setters, so they are fixed for the life of the instance.
	/// Each instance creates its own XmlValueWriter.
	/// </summary>
	internal abstract class EwsSerializer
	{
		private string elementName;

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

		private string elementNamespace;

		public string ElementNamespace
		{
			get
			{
				return elementNamespace;
			}
			private set
			{
				elementNamespace = value;
			}
		}

		private XmlValueWriter valueWriter;

		protected XmlValueWriter ValueWriter
		{
			get
			{
				return valueWriter;
			}
			private set
			{
				valueWriter = value;
			}
		}

		public EwsSerializer(string name, string ns)
		{
			ValueWriter = new XmlValueWriter();
			ElementName = name;
			ElementNamespace = ns;
		}

		public abstract void SerializeObject(XmlWriter writer, object instance);
	}

	internal abstract class EwsSerializer<T> : EwsSerializer
	{
		public abstract void Serialize(XmlWriter writer, T instance);

		public EwsSerializer(string name, string ns) : base(name, ns)
		{
		}

		/// <summary>
		/// The type test requires an exact match. An instance of a type derived from T is rejected
		/// with ArgumentException, and a null instance fails at GetType() with
		/// NullReferenceException.
		/// </summary>
		public override void SerializeObject(XmlWriter writer, object instance)
		{
			if (instance.GetType() != typeof(T))
			{
				throw new ArgumentException(bhyyi.xbtxd("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()), "instance");
			}
			Serialize(writer, (T)instance);
		}
	}

	internal class XmlValueWriter
	{
		public XmlValueWriter()
		{
		}

		public void WriteText(XmlWriter writer, string value)
		{
			writer.WriteValue(value);
		}

		public void WriteInt32(XmlWriter writer, int value, string name, string ns, bitfo kind)
		{
			WriteStart(writer, name, ns, kind);
			writer.WriteValue(value);
			WriteEnd(writer, kind);
		}

		public void WriteInt64(XmlWriter writer, long value, string name, string ns, bitfo kind)
		{
			WriteStart(writer, name, ns, kind);
			writer.WriteValue(value);
			WriteEnd(writer, kind);
		}

		internal void WriteDouble(XmlWriter writer, double value, string name, string ns, bitfo kind)
		{
			WriteStart(writer, name, ns, kind);
			writer.WriteValue(value);
			WriteEnd(writer, kind);
		}

		public void WriteBoolean(XmlWriter writer, bool value, string name, string ns, bitfo kind)
		{
			WriteStart(writer, name, ns, kind);
			writer.WriteValue(value);
			WriteEnd(writer, kind);
		}

		public void WriteDateTime(XmlWriter writer, DateTime value, string name, string ns, bitfo kind)
		{
			WriteStart(writer, name, ns, kind);
			// Local mode renders the value as local time with a UTC offset. A UTC input is
			// converted to the local zone before it is formatted.
			string text = XmlConvert.ToString(value, XmlDateTimeSerializationMode.Local);
			writer.WriteValue(text);
			WriteEnd(writer, kind);
		}

		/// <summary>
		/// A null value writes nothing at all, not even an empty element or attribute. An empty
		/// string is still written.
		/// </summary>
		public void WriteString(XmlWriter writer, string value, string name, string ns, bitfo kind)
		{
			if (value != null)
			{
				WriteStart(writer, name, ns, kind);
				writer.WriteValue(value);
				WriteEnd(writer, kind);
			}
		}

		/// <summary>
		/// Both null and a zero-length array are skipped entirely, so no empty element is emitted.
		/// </summary>
		public void WriteBase64(XmlWriter writer, byte[] value, string name, string ns, bitfo kind)
		{
			if (value != null && value.Length > 0)
			{
				WriteStart(writer, name, ns, kind);
				writer.WriteBase64(value, 0, value.Length);
				WriteEnd(writer, kind);
			}
		}

		public void WriteEnum(XmlWriter writer, Enum value, string name, string ns, bitfo kind)
		{
			WriteStart(writer, name, ns, kind);
			xkcpp.braaa(writer, value);
			WriteEnd(writer, kind);
		}

		/// <summary>
		/// Writes, for example, &lt;t:Foo xsi:nil="true" /&gt; for name "Foo" in the types
		/// namespace. The WriteEnd call with uspwn closes the nil attribute before the element
		/// itself is closed.
		/// </summary>
		public void WriteNil(XmlWriter writer, string name, string ns, bitfo kind)
		{
			WriteStart(writer, name, ns, kind);
			writer.WriteStartAttribute(XmlNamespaces.XsiPrefix, "nil", XmlNamespaces.XsiNamespace);
			writer.WriteValue(value: true);
			WriteEnd(writer, bitfo.uspwn);
			WriteEnd(writer, kind);
		}

		/// <summary>
		/// GetPrefix runs for every kind, so an attribute also needs a registered namespace even
		/// though WriteStartAttribute(name) puts the attribute in no namespace. For a kind other
		/// than the two handled, no start is written and the value goes into the currently open
		/// node.
		/// </summary>
		private void WriteStart(XmlWriter writer, string name, string ns, bitfo kind)
		{
			string prefix = XmlNamespaces.GetPrefix(ns);
			switch (kind)
			{
			case bitfo.rnoyk:
				writer.WriteStartElement(prefix, name, ns);
				break;
			case bitfo.uspwn:
				writer.WriteStartAttribute(name);
				break;
			}
		}

		private void WriteEnd(XmlWriter writer, bitfo kind)
		{
			switch (kind)
			{
			case bitfo.rnoyk:
				writer.WriteEndElement();
				break;
			case bitfo.uspwn:
				writer.WriteEndAttribute();
				break;
			}
		}
	}

	internal class XmlNamespaces
	{
		public const string XsiPrefix = "xsi";

		public const string SoapPrefix = "soap";

		public const string MessagesPrefix = "m";

		public const string TypesPrefix = "t";

		public const string XsiNamespace = "http://www.w3.org/2001/XMLSchema-instance";

		public const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";

		public const string MessagesNamespace = "http://schemas.microsoft.com/exchange/services/2006/messages";

		public const string TypesNamespace = "http://schemas.microsoft.com/exchange/services/2006/types";

		/// <summary>
		/// The two maps are kept as exact inverses of each other. Register adds to both, so a
		/// prefix and a namespace each map to exactly one partner.
		/// </summary>
		private static Dictionary<string, string> namespacesByPrefix;

		private static Dictionary<string, string> prefixesByNamespace;

		static XmlNamespaces()
		{
			namespacesByPrefix = new Dictionary<string, string>();
			prefixesByNamespace = new Dictionary<string, string>();
			Register("xsi", "http://www.w3.org/2001/XMLSchema-instance");
			Register("soap", "http://schemas.xmlsoap.org/soap/envelope/");
			Register("m", "http://schemas.microsoft.com/exchange/services/2006/messages");
			Register("t", "http://schemas.microsoft.com/exchange/services/2006/types");
		}

		/// <summary>
		/// Dictionary.Add throws ArgumentException on a duplicate key, so registering a prefix or
		/// namespace a second time fails.
		/// </summary>
		public static void Register(string prefix, string ns)
		{
			namespacesByPrefix.Add(prefix, ns);
			prefixesByNamespace.Add(ns, prefix);
		}

		/// <summary>
		/// Returns the prefix registered for ns. An unregistered namespace throws
		/// InvalidOperationException.
		/// </summary>
		public static string GetPrefix(string ns)
		{
			if (!prefixesByNamespace.ContainsKey(ns))
			{
				throw new InvalidOperationException(bhyyi.koaov("XML namespace '{0}' is not registered.", ns));
			}
			return prefixesByNamespace[ns];
		}

		public static string GetNamespace(string prefix)
		{
			if (!namespacesByPrefix.ContainsKey(prefix))
			{
				throw new InvalidOperationException(bhyyi.koaov("Prefix '{0}' is not registered.", prefix));
			}
			return namespacesByPrefix[prefix];
		}
	}
}
