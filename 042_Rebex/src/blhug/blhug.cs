/*
 * Writes sort order and field path values as XML in the Exchange Web Services types namespace.
 * Each serializer comes from GetInstance, which looks up an existing instance by a key built from
 * namespace and name and registers a new one on a miss. Write wraps its output in an element only
 * when the inherited ukvcz is set.
 */
using System.Xml;
using Rebex;
using Rebex.Common;

namespace blhug
{
	internal class FieldOrderSerializer : vawtx
	{
		public static FieldOrderSerializer GetInstance(string name, string ns)
		{
			// The key joins namespace, slash and name, so ns "a" and name "B" give "a/B".
			FieldOrderSerializer serializer = brisalix.oxryu<FieldOrderSerializer>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new FieldOrderSerializer(name, ns);
				brisalix.gcqdu(serializer);
			}
			return serializer;
		}

		public FieldOrderSerializer(string name, string ns) : base(name, ns)
		{
		}

		public void Write(XmlWriter writer, mcjka value)
		{
			// When ukvcz is null, content goes straight into the caller's open element; the same
			// test below keeps start and end balanced.
			if (this.ukvcz != null)
			{
				writer.WriteStartElement(xerbp.tsmtk(this.ecncq), this.ukvcz, this.ecncq);
			}
			qgndr.dqnga(writer, value.bbzoa, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", ixyew.qmevg);
			if (this.ukvcz != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	internal class FieldPathSerializer : vawtx
	{
		public static FieldPathSerializer GetInstance(string name, string ns)
		{
			FieldPathSerializer serializer = brisalix.oxryu<FieldPathSerializer>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new FieldPathSerializer(name, ns);
				brisalix.gcqdu(serializer);
			}
			return serializer;
		}

		public FieldPathSerializer(string name, string ns) : base(name, ns)
		{
		}

		public void Write(XmlWriter writer, pecqi value)
		{
			if (this.ukvcz != null)
			{
				writer.WriteStartElement(xerbp.tsmtk(this.ecncq), this.ukvcz, this.ecncq);
			}
			if (value.kcqws != null)
			{
				// Exact type comparison, so a subclass matches no branch and nothing is written
				// for it.
				if (value.kcqws.GetType() == typeof(eefob))
				{
					// The field is re-fetched from the lookup on every call.
					this.indexedFieldSerializer = gyoon.xelpg("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.indexedFieldSerializer.evtsr(writer, (eefob)value.kcqws);
				}
				if (value.kcqws.GetType() == typeof(bncvy))
				{
					this.extendedFieldSerializer = nptah.fwxhu("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.extendedFieldSerializer.evtsr(writer, (bncvy)value.kcqws);
				}
				if (value.kcqws.GetType() == typeof(omlpa))
				{
					this.fieldSerializer = yothj.wlsab("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.fieldSerializer.evtsr(writer, (omlpa)value.kcqws);
				}
			}
			if (this.ukvcz != null)
			{
				writer.WriteEndElement();
			}
		}

		private gyoon indexedFieldSerializer;

		private nptah extendedFieldSerializer;

		private yothj fieldSerializer;
	}
}
