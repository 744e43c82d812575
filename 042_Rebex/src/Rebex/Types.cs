/*
 * Serializes objects as EWS XML elements: a generic base checks that an instance has exactly type
 * T before passing it to a typed writer, and type-info elements are cached in EwsTypeSystem by
 * namespace and local name.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using Rebex.Net;

#pragma warning disable 0162     // unreachable code
#pragma warning disable 0219     // assigned, but its value is never used

namespace Rebex
{
	namespace Ews
	{
		#region EWSTypes

		internal abstract class EwsTypedElement<T> : EwsElement
		{
			public abstract void WriteInstance(XmlWriter w, T instance);

			public EwsTypedElement(string localName, string namespaceUri)
				: base(localName, namespaceUri)
			{
			}

			public override void ProcessInstance(XmlWriter w, object instance)
			{
				// The comparison is exact, so an instance of a subclass of T is rejected as well.
				if (instance.GetType() != typeof(T))
					throw new ArgumentException(EwsStrings.Format("Expected instance type '{0}' but it was {1}.", (object)typeof(T), (object)instance.GetType()), "instance");
				WriteInstance(w, (T)instance);
			}
		}

		internal class EwsTypeInfo : EwsElement
		{
			public static EwsTypeInfo GetType(string localName, string namespaceUri)
			{
				// The key joins namespace and local name with a slash. On a miss, a new instance
				// is created and registered, so later lookups with the same names return that
				// object.
				EwsTypeInfo xs = EwsTypeSystem.GetXmlType<EwsTypeInfo>(namespaceUri + "/" + localName);
				if (xs == null)
				{
					xs = new EwsTypeInfo(localName, namespaceUri);
					EwsTypeSystem.AddXmlType(xs);
				}
				return xs;
			}

			public EwsTypeInfo(string localName, string namespaceUri)
				: base(localName, namespaceUri)
			{
			}

			public void WriteInstance(XmlWriter w, EwsInstance instance)
			{
				// Writes an empty element with the prefix from EwsName, or nothing when LocalName
				// is null.
				if (LocalName != null)
					w.WriteStartElement(EwsName.Get(NamespaceUri), LocalName, NamespaceUri);
				if (LocalName != null)
					w.WriteEndElement();
			}
		}

		#endregion // EWSTypes
	}
}

#pragma warning restore 0162
#pragma warning restore 0219
