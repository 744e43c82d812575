/*
 * Builds the XML request fragments for a sort order and for a property path. Callers get each
 * writer through GetInstance, which returns a cached instance keyed by namespace and local name,
 * and creates and caches one when none exists. Write opens the writer's own element only when a
 * namespace is set, and closes it only then. Otherwise its output goes into whatever element the
 * caller already has open.
 */
using System;
using System.Xml;
using System.Linq;
using Rebex.Net;
using Rebex.Mail;

namespace Rebex.Net.Ews.RequestWriters
{
	#region Sorting

	internal class SortingWriter : XmlElementWriter // sorting
	{
		public static SortingWriter GetInstance(string localName, string ns)
		{
			// The key joins namespace and name with a slash, so ns "urn:a" and localName "SortBy"
			// give "urn:a/SortBy".
			SortingWriter instance = WriterCache.Get<SortingWriter>(ns + "/" + localName);
			if (instance == null)
			{
				instance = new SortingWriter(localName, ns);
				WriterCache.Add(instance);
			}
			return instance;
		}

		public SortingWriter(string localName, string ns) : base(localName, ns)
		{
		}

		public void Write(XmlWriter wr, Sorting sorting)
		{
			// With a null namespace no wrapper element exists, so the Order value is written into
			// the caller's open element.
			if (ns != null)
				wr.WriteStartElement(NamespaceHelper.GetPrefix(nsAlias), ns, nsAlias);

			ValueWriter.WriteEnum(wr, sorting.Order, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", ValueKind.Attribute);

			if (ns != null)
				wr.WriteEndElement();
		}
	}

	#endregion

	#region PropertyURI

	internal class PropertyPathWriter : XmlElementWriter
	{
		/// <summary>
		/// These fields hold the sub-writer last fetched from the cache and are set again on every
		/// Write call, not at construction.
		/// </summary>
		private IndexedFieldUriWriter fieldIndex;
		private ExtendedFieldUriWriter fieldExt;
		private FieldUriWriter fieldCoreUri;

		public static PropertyPathWriter GetInstance(string localName, string ns)
		{
			PropertyPathWriter instance = WriterCache.Get<PropertyPathWriter>(ns + "/" + localName);
			if (instance == null)
			{
				instance = new PropertyPathWriter(localName, ns);
				WriterCache.Add(instance);
			}
			return instance;
		}

		public PropertyPathWriter(string localName, string ns) : base(localName, ns)
		{
		}

		public void Write(XmlWriter wr, PropertyReference prop)
		{
			if (ns != null)
				wr.WriteStartElement(NamespaceHelper.GetPrefix(nsAlias), ns, nsAlias);

			// A null Property, or a type matching none of the three checks, leaves the element
			// empty.
			if (prop.Property != null)
			{
				// handle FieldURIs (CorePropertyURIs)
				if (prop.Property.GetType() == typeof(CorePropertyUri))
				{
					fieldCoreUri = FieldUriWriter.GetInstance("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					fieldCoreUri.Write(wr, (CorePropertyUri)(object)prop.Property);
				}

				// handle IndexedFieldURIs (IndexedPropertyURIs)
				if (prop.Property.GetType() == typeof(IndexedPropertyUri))
				{
					fieldIndex = IndexedFieldUriWriter.GetInstance("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					fieldIndex.Write(wr, (IndexedPropertyUri)(object)prop.Property);
				}

				// handle ExtendedFieldURIs (ExtendedPropertyURIs)
				if (prop.Property.GetType() == typeof(ExtendedPropertyUri))
				{
					fieldExt = ExtendedFieldUriWriter.GetInstance("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					fieldExt.Write(wr, (ExtendedPropertyUri)(object)prop.Property);
				}

			}
			// This closes only the element opened above when a namespace was set, so the start and
			// end calls stay paired.
			if (ns != null)
				wr.WriteEndElement();

		}
	}

	#endregion

}
