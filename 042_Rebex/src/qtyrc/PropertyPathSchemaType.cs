/*
 * Writes one property path to XML as a FieldURI, IndexedFieldURI or ExtendedFieldURI element,
 * picked by the runtime type of context.xsmex. This can sit inside an optional wrapper element
 * named by tcmqm. Create reuses what bdsin.czmyb finds for the key uri/name.
 */
using System.Xml;
using qtyrc;

namespace qtyrc
{
	/// <summary>
	/// Represents a property path written as a field, indexed field or extended field URI.
	/// </summary>
	internal class PropertyPathSchemaType : vxjaw
	{
		/// <summary>
		/// This field and the two below are reassigned on every matching WritePath call, so each
		/// holds the schema type used most recently.
		/// </summary>
		qtgir indexedFieldUriType;

		jnlpn extendedFieldUriType;

		musul fieldUriType;

		public static PropertyPathSchemaType Create(string name, string uri)
		{
			PropertyPathSchemaType schemaType = bdsin.czmyb<PropertyPathSchemaType>(uri + "/" + name);
			if (schemaType == null)
			{
				schemaType = new PropertyPathSchemaType(name, uri);
				bdsin.xqlqt(schemaType);
			}
			return schemaType;
		}

		public PropertyPathSchemaType(string name, string uri) : base(name, uri)
		{
		}

		public void WritePath(XmlWriter writer, ebnvr context)
		{
			if (tcmqm != null) writer.WriteStartElement(dilpg.ntkfq(qckuw), tcmqm, qckuw);

			// A null xsmex writes only the wrapper, if tcmqm is set, with no path inside it.
			if(context.xsmex != null) {
				// The check uses exact type equality, not "is", so a subclass of bvbcr, zhxfc or
				// vvkdj matches none of the branches and nothing is written for it. Because the
				// types are compared exactly, at most one branch runs.
				if(context.xsmex.GetType() == typeof(bvbcr)) {
					indexedFieldUriType = qtgir.ecrxp("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					indexedFieldUriType.hbehc(writer, (bvbcr)(object) context.xsmex);
				}
				if(context.xsmex.GetType() == typeof(zhxfc)) {
					extendedFieldUriType = jnlpn.adfsm("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedFieldUriType.hbehc(writer, (zhxfc)(object) context.xsmex);
				}
				if(context.xsmex.GetType() == typeof(vvkdj)) {
					fieldUriType = musul.svtnu("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					fieldUriType.hbehc(writer, (vvkdj)(object) context.xsmex);
				}
			}
			// This closes the wrapper under the same test that opened it.
			if (tcmqm != null) writer.WriteEndElement();
		}
	}
}
