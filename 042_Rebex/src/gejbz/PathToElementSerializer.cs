/*
 * Writes the path in a bfucy's lkjwa member as an IndexedFieldURI, ExtendedFieldURI or FieldURI
 * element, optionally inside a wrapper element. The element kind is chosen by lkjwa's exact
 * runtime type.
 */
using System.Xml;
using Rebex;
using Rebex.Net;
namespace gejbz
{
	internal class PathToElementSerializer : hstxr
	{
		/// <summary>
		/// These fields hold the last inner serializer used, and each is reassigned whenever its
		/// branch runs.
		/// </summary>
		private fcfjd indexedFieldSerializer;
		private qmxgv extendedFieldSerializer;
		private sdpyn fieldUriSerializer;
		public static PathToElementSerializer GetInstance(string nodename, string namespace_uri)
		{
			// The lookup key joins the namespace and the node name with a slash, so "urn:x" and
			// "Path" give "urn:x/Path". A null result leads to building a new instance and passing
			// it to luqdy.
			PathToElementSerializer serializer = qhwvs.imupg<PathToElementSerializer>(namespace_uri + "/" + nodename);
			if (serializer == null)
			{
				serializer = new PathToElementSerializer(nodename, namespace_uri);
				qhwvs.luqdy(serializer);
			}
			return serializer;
		}
		public PathToElementSerializer(string nodename, string namespace_uri) : base(nodename, namespace_uri)
		{
		}
		public void Serialize(XmlWriter wr, bfucy data)
		{
			if (yxisj != null)
			{
				wr.WriteStartElement(aptgy.vytge(juwfc), yxisj, juwfc);
			}
			if (data.lkjwa != null)
			{
				// GetType equality matches exact types only, so a subclass of these types falls
				// through every branch. In that case, or when lkjwa is null, only the wrapper is
				// written.
				if (data.lkjwa.GetType() == typeof(poxnv))
				{
					indexedFieldSerializer = fcfjd.twxck("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					indexedFieldSerializer.ongpg(wr, (poxnv)(object)data.lkjwa);
				}
				if (data.lkjwa.GetType() == typeof(fsfpe))
				{
					extendedFieldSerializer = qmxgv.ycati("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedFieldSerializer.ongpg(wr, (fsfpe)(object)data.lkjwa);
				}
				if (data.lkjwa.GetType() == typeof(azsxk))
				{
					fieldUriSerializer = sdpyn.jvuzw("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					fieldUriSerializer.ongpg(wr, (azsxk)(object)data.lkjwa);
				}
			}
			if (yxisj != null)
			{
				wr.WriteEndElement();
			}
		}
	}
}
