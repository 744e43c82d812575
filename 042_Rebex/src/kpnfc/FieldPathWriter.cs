/*
 * Writes a field path whose child element depends on the runtime type of value.shbnj:
 * IndexedFieldURI, ExtendedFieldURI or FieldURI. Instances are cached per namespace and local
 * name. When base.jrllx is set, the child is wrapped in an element whose prefix comes from
 * ozdji.rgbte(base.fziec).
 */
using System.Xml;
using Rebex.Net;
using Rebex;
using Rebex.Mail;

namespace kpnfc
{
	internal class FieldPathWriter : ffygy
	{
		private hoxei indexedFieldWriter;

		private dhxme extendedFieldWriter;

		private fcynp fieldWriter;

		public static FieldPathWriter GetInstance(string localName, string ns)
		{
			FieldPathWriter instance = xiilb.ekxey<FieldPathWriter>(ns + "/" + localName);
			if (instance == null)
			{
				instance = new FieldPathWriter(localName, ns);
				xiilb.vvhyu(instance);
			}
			return instance;
		}

		public FieldPathWriter(string localName, string ns) : base(localName, ns)
		{
		}

		public void Write(XmlWriter writer, zsjew value)
		{
			if (base.jrllx != null)
			{
				writer.WriteStartElement(ozdji.rgbte(base.fziec), base.jrllx, base.fziec);
			}
			// A null shbnj leaves the wrapper empty, or writes nothing when there is no wrapper.
			if (value.shbnj != null)
			{
				// The checks compare exact types, so a subclass of these three types matches no
				// branch and no child element is written.
				if (value.shbnj.GetType() == typeof(wmrld))
				{
					indexedFieldWriter = hoxei.kmlbi("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					indexedFieldWriter.rsfff(writer, (wmrld)(object) value.shbnj);
				}
				if (value.shbnj.GetType() == typeof(bctqr))
				{
					extendedFieldWriter = dhxme.imaji("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedFieldWriter.rsfff(writer, (bctqr)(object) value.shbnj);
				}
				if (value.shbnj.GetType() == typeof(khgtf))
				{
					fieldWriter = fcynp.ufvnt("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					fieldWriter.rsfff(writer, (khgtf)(object) value.shbnj);
				}
			}
			if (base.jrllx != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
